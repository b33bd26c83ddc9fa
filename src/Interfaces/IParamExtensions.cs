/*
 * Turns parameter list and search requests into Where filters on Code.
 */
using DRADANOR.LibDomain.Extensions;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// Query filters for parameters.
    /// </summary>
    public static class IParamExtensions
    {
        #region QUERY

        public static IQueryable<IParamEnt.Root> SetQueryAll(this IQueryable<IParamEnt.Root> query, IParamEnt.RootListen request)
        {
            // An empty CodeList leaves the query unfiltered, so every parameter is listed.
            if (request.CodeList.NotEmpty()) query = query.Where(x => request.CodeList.Contains(x.Code));
            return query;
        }

        public static IQueryable<IParamEnt.Root> SetQueryAll(this IQueryable<IParamEnt.Root> query, IParamEnt.RootSearch request)
        {
            // Code is matched exactly; an empty Code also leaves the query unfiltered.
            if (request.Code.NotEmpty()) query = query.Where(x => x.Code.Equals(request.Code));
            return query;
        }

        #endregion
    }
}
