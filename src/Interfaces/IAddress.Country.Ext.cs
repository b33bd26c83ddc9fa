/*
 * Extension methods that narrow country-record queries by filled request fields or by the Code
 * key, and that match a record against free-text expressions on its Code and Name.
 */
using DRADANOR.LibDomain.Exts;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Models;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{

    public static class CountryEntExtensions
    {
        #region QUERY

        /// <summary>
        /// Only filled fields add a Where clause, and several filled fields are combined with AND.
        /// </summary>
        public static IQueryable<ICountryEnt> SetQueryAll(this IQueryable<ICountryEnt> query, ICountryEnt request)
        {

            if (request.Code.NotEmpty())
                query = query.Where(x => x.Code.Equals(request.Code));

            if (request.Name.NotEmpty())
                query = query.Where(x => x.Name.Equals(request.Name));

            if (request.Initials.NotEmpty())
                query = query.Where(x => x.Initials.Equals(request.Initials)); 

            return query;
        }

        public static IQueryable<ICountryEnt> SetQueryKey(this IQueryable<ICountryEnt> query, ICountryEnt request)
        {
            return query.Where(x => x.Code.Equals(request.Code)); 
        }

        public static bool IsFilterExpr(this ICountryEnt query, IExprFilter filter)
        {
            // Any one expression found in Code or Name makes the record match. An empty expression
            // list matches nothing.
            return filter.exprList.Any(a => query.Code.IsContainsAct(a) 
                                | query.Name.IsContainsAct(a));
        }
        #endregion

    }
}
