/*
 * Filters enum-keyed setting queries by Code for listing and searching. Each method returns the
 * query with at most one Where added.
 */
using DRADANOR.LibDomain.Extensions;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// Query filters for enum-keyed settings.
    /// </summary>
    public static class IValueParExtensions
    {
        #region QUERY

        public static IQueryable<IValueParEnt.Root> SetQueryAll(this IQueryable<IValueParEnt.Root> query, IValueParEnt.RootListen request)
        {
            // Any code in CodeList matches; an empty list returns the query unchanged.
            if (request.CodeList.NotEmpty()) query = query.Where(x => request.CodeList.Contains(x.Code));
            return query;
        }

        public static IQueryable<IValueParEnt.Root> SetQueryAll(this IQueryable<IValueParEnt.Root> query, IValueParEnt.RootSearch request)
        {
            // An exact match on Code, skipped when Code is empty.
            if (request.Code.NotEmpty()) query = query.Where(x => x.Code.Equals(request.Code));
            return query;
        }

        #endregion
    }
}
