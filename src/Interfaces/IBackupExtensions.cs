/*
 * Narrows backup queries either by lists of entities, keys and dates or by one entity, key and
 * date. Each call only chains Where clauses onto the query.
 */
using DRADANOR.LibDomain.Extensions;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// Query filters for backup records.
    /// </summary>
    public static class IBackupExtensions
    {
        #region QUERY

        public static IQueryable<IBackupEnt.Root> SetQueryAll(this IQueryable<IBackupEnt.Root> query, IBackupEnt.RootListen request)
        {
            // The lists combine with AND: Entity must be in EntityList, Key in KeyList and Date in
            // DateList. Any list that NotEmpty rejects is skipped.
            if (request.EntityList.NotEmpty()) query = query.Where(x => request.EntityList.Contains(x.Entity));
            if (request.KeyList.NotEmpty()) query = query.Where(x => request.KeyList.Contains(x.Key));
            if (request.DateList.NotEmpty()) query = query.Where(x => request.DateList.Contains(x.Date));
            return query;
        }

        public static IQueryable<IBackupEnt.Root> SetQueryAll(this IQueryable<IBackupEnt.Root> query, IBackupEnt.RootSearch request)
        {
            // Each field that is given narrows to an exact match, so a search naming only Entity
            // can still match several backups.
            if (request.Entity.NotEmpty()) query = query.Where(x => x.Entity.Equals(request.Entity));
            if (request.Key.NotEmpty()) query = query.Where(x => x.Key.Equals(request.Key));
            if (request.Date.NotEmpty()) query = query.Where(x => x.Date.Equals(request.Date));
            return query;
        }

        #endregion
    }
}
