/*
 * Turns quota list and search requests into Where clauses for three record kinds: config, monthly
 * and main quota rows. The config builders return the query unchanged and the monthly ones filter
 * by date. The main ones filter by code, gateway, session, group and date range, adding each
 * filter as a separate Where so they combine with AND.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Utils;
using System.Data;
using System.Linq;

using static DRADANOR.LibDomain.Validations.DoctoValidation;

namespace DRADANOR.LibManager.Interfaces
{
    public static class IQuotaEntExtensions
    {
        /// <summary>
        /// No request field is applied, so the query comes back unfiltered.
        /// </summary>
        public static IQueryable<IQuotaEnt.RootConfig> SetQueryAll(this IQueryable<IQuotaEnt.RootConfig> query, IQuotaEnt.RootListen request)
        {
            return query;
        }

        public static IQueryable<IQuotaEnt.RootConfig> SetQueryKey(this IQueryable<IQuotaEnt.RootConfig> query, IQuotaEnt.RootSearch request)
        {
            return query;
        }

        public static IQueryable<IQuotaEnt.RootMonth> SetQueryAll(this IQueryable<IQuotaEnt.RootMonth> query, IQuotaEnt.RootListen request)
        {
            // Both bounds are inclusive, and a default date leaves that side open, so setting only
            // StartDate returns every row from that date on.
            if (request.StartDate != default) query = query.Where(x => x.Date >= request.StartDate);
            if (request.EndDate != default) query = query.Where(x => x.Date <= request.EndDate);
            return query;
        }

        public static IQueryable<IQuotaEnt.RootMonth> SetQueryKey(this IQueryable<IQuotaEnt.RootMonth> query, IQuotaEnt.RootSearch request)
        {
            // This is an exact date match. A default request Date is not skipped and matches only
            // rows whose Date is also default.
            query = query.Where(x => x.Date.Equals(request.Date));
            return query;
        }

        public static IQueryable<IQuotaEnt.Root> SetQueryAll(this IQueryable<IQuotaEnt.Root> query, IQuotaEnt.RootListen request)
        {
            // A null list adds no filter, but a non-null empty list matches no row.
            if (request.CodeList != null) query = query.Where(x => request.CodeList.Contains(x.Code));
            if (request.GatewayList != null) query = query.Where(x => request.GatewayList.Contains(x.Gateway));
            if (request.SessionList != null) query = query.Where(x => request.SessionList.Contains(x.Session));
            if (request.GroupList != null) query = query.Where(x => request.GroupList.Contains(x.Group));
            if (request.StartDate != default) query = query.Where(x => x.Date >= request.StartDate);
            if (request.EndDate != default) query = query.Where(x => x.Date <= request.EndDate);
            return query;
        }

        public static IQueryable<IQuotaEnt.Root> SetQueryKey(this IQueryable<IQuotaEnt.Root> query, IQuotaEnt.RootSearch request)
        {
            // Selects by Code alone.
            query = query.Where(x => x.Code.Equals(request.Code));
            return query;
        }
    }
}
