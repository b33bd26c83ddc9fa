/*
 * Builds job-control queries either for listing by several lists or for finding one record by its
 * full key. Both only chain Where clauses onto the given query.
 */
using DRADANOR.LibDomain.Extensions;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// Query filters for job control records.
    /// </summary>
    public static class IControlExtensions
    {
        #region QUERY

        public static IQueryable<IControlEnt.Root> SetQueryAll(this IQueryable<IControlEnt.Root> query, IControlEnt.RootListen request)
        {
            // A list that NotEmpty rejects is skipped, so an empty request lists every control;
            // each kept list must contain the record's value.
            if (request.EnvironList.NotEmpty()) query = query.Where(x => request.EnvironList.Contains(x.Environ));
            if (request.GatewayList.NotEmpty()) query = query.Where(x => request.GatewayList.Contains(x.Gateway));
            if (request.GroupList.NotEmpty()) query = query.Where(x => request.GroupList.Contains(x.Group));
            if (request.CronList.NotEmpty()) query = query.Where(x => request.CronList.Contains(x.Cron));
            if (request.StatusList.NotEmpty()) query = query.Where(x => request.StatusList.Contains(x.Status));
            return query;
        }

        /// <summary>
        /// Environ, Gateway, Group and Cron together are the key.
        /// </summary>
        public static IQueryable<IControlEnt.Root> SetQueryKey(this IQueryable<IControlEnt.Root> query, IControlEnt.RootSearch request)
        {
            // No part is optional: records that share Environ, Gateway and Group but differ in
            // Cron are separate, and a search must name all four to find one.
            return query.Where(x => x.Environ.Equals(request.Environ)
                                 && x.Gateway.Equals(request.Gateway)
                                 && x.Group.Equals(request.Group)
                                 && x.Cron.Equals(request.Cron));
        }

        #endregion
    }
}
