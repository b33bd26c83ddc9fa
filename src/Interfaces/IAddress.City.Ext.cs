/*
 * Extension methods that narrow IQueryable sources of city records by filled request fields or by
 * the Code key, compare two records by Name, and test a record against a list of free-text
 * expressions.
 */
using DRADANOR.LibDomain.Exts;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Models;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{

    public static class CityEntExtensions
    {
        #region QUERY

        /// <summary>
        /// Each non-empty request field adds one equality Where. With every field empty, the query
        /// comes back unchanged.
        /// </summary>
        public static IQueryable<ICityEnt> SetQueryAll(this IQueryable<ICityEnt> query, ICityEnt request)
        {

            if (request.Code.NotEmpty())
                query = query.Where(x => x.Code.Equals(request.Code));

            if (request.Name.NotEmpty())
                query = query.Where(x => x.Name.Equals(request.Name));

            if (request.State.NotEmpty())
                query = query.Where(x => x.State.Equals(request.State)); 

            if (request.Ddd.NotEmpty())
                query = query.Where(x => x.Ddd.Equals(request.Ddd)); 

            if (request.Cep.NotEmpty())
                query = query.Where(x => x.Cep.Equals(request.Cep)); 

            return query;
        }

        public static IQueryable<ICityEnt> SetQueryKey(this IQueryable<ICityEnt> query, ICityEnt request)
        {
            return query.Where(x => x.Code.Equals(request.Code)); 
        }

        public static bool IsEqualsQuery(this ICityEnt query, ICityEnt request)
        {
            // Only Name takes part in the comparison, so records that differ in Code, State or Ddd
            // still count as equal here.
            return query.Name.IsEqualsAct(request.Name);
        }

        public static bool IsFilterExpr(this ICityEnt query, IExprFilter filter)
        {
            // True when any expression is contained in Code or in Name. The single | evaluates
            // both tests for each expression. An empty exprList gives false.
            return filter.exprList.Any(a => query.Code.IsContainsAct(a) 
                                | query.Name.IsContainsAct(a));
        }
        #endregion

    }
}
