/*
 * Extension methods for region records: equality filtering by Code and Name, key lookup by Code,
 * and free-text matching on both fields.
 */
using DRADANOR.LibDomain.Exts;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Models;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{

    public static class RegionEntExtensions
    {
        #region QUERY

        /// <summary>
        /// A field left empty adds no condition, so an empty request returns every region.
        /// </summary>
        public static IQueryable<IRegionEnt> SetQueryAll(this IQueryable<IRegionEnt> query, IRegionEnt request)
        {

            if (request.Code.NotEmpty())
                query = query.Where(x => x.Code.Equals(request.Code));

            if (request.Name.NotEmpty())
                query = query.Where(x => x.Name.Equals(request.Name)); 

            return query;
        }

        public static IQueryable<IRegionEnt> SetQueryKey(this IQueryable<IRegionEnt> query, IRegionEnt request)
        {
            return query.Where(x => x.Code.Equals(request.Code)); 
        }

        public static bool IsFilterExpr(this IRegionEnt query, IExprFilter filter)
        {
            // Both Code and Name are tested for each expression because | does not short-circuit.
            // The result is true as soon as one expression is contained in either field.
            return filter.exprList.Any(a => query.Code.IsContainsAct(a) 
                                | query.Name.IsContainsAct(a));
        }
        #endregion

    }
}
