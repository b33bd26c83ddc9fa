/*
 * Narrows contact queries by lists for listing, or to one contact by its Environ and Code pair.
 */
using DRADANOR.LibDomain.Extensions;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// Query filters for contacts.
    /// </summary>
    public static class IContactExtensions
    {
        #region QUERY

        public static IQueryable<IContactEnt.Root> SetQueryAll(this IQueryable<IContactEnt.Root> query, IContactEnt.RootListen request)
        {
            // Lists that NotEmpty rejects are skipped; the others combine with AND.
            if (request.EnvironList.NotEmpty()) query = query.Where(x => request.EnvironList.Contains(x.Environ));
            if (request.CodeList.NotEmpty()) query = query.Where(x => request.CodeList.Contains(x.Code));
            if (request.NameList.NotEmpty()) query = query.Where(x => request.NameList.Contains(x.Name));
            return query;
        }

        /// <summary>
        /// Environ and Code together are the key.
        /// </summary>
        public static IQueryable<IContactEnt.Root> SetQueryKey(this IQueryable<IContactEnt.Root> query, IContactEnt.RootSearch request)
        {
            // Unlike SetQueryAll, both conditions always apply, so a search with an empty Environ
            // or Code is not widened to all contacts.
            return query.Where(x => x.Environ.Equals(request.Environ) && x.Code.Equals(request.Code));
        }

        #endregion
    }
}
