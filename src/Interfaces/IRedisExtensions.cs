/*
 * Filters cache entry queries by Code, either from a list of codes or from a single code.
 */
using DRADANOR.LibDomain.Extensions;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// Query filters for cache entries.
    /// </summary>
    public static class IRedisExtensions
    {
        #region QUERY

        public static IQueryable<IRedisEnt.Root> SetQueryAll(this IQueryable<IRedisEnt.Root> query, IRedisEnt.RootListen request)
        {
            // Any listed Code matches; with CodeList empty the query comes back as given.
            if (request.CodeList.NotEmpty()) query = query.Where(x => request.CodeList.Contains(x.Code));
            return query;
        }

        public static IQueryable<IRedisEnt.Root> SetQueryAll(this IQueryable<IRedisEnt.Root> query, IRedisEnt.RootSearch request)
        {
            // A single Code narrows to exact matches only when NotEmpty accepts it.
            if (request.Code.NotEmpty()) query = query.Where(x => x.Code.Equals(request.Code));
            return query;
        }

        #endregion
    }
}
