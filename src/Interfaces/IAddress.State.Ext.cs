/*
 * Extension methods for state records. They build AND-combined equality filters from the filled
 * request fields, look up by Code, and match a record against free-text expressions over Code,
 * Name and Initials.
 */
using DRADANOR.LibDomain.Exts;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Models;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{

    public static class StateEntExtensions
    {
        #region QUERY

        /// <summary>
        /// Country and Region are filtered by equality with the request's values, just like the
        /// record's own fields. Empty request fields impose no condition.
        /// </summary>
        public static IQueryable<IStateEnt> SetQueryAll(this IQueryable<IStateEnt> query, IStateEnt request)
        {

            if (request.Code.NotEmpty())
                query = query.Where(x => x.Code.Equals(request.Code));

            if (request.Name.NotEmpty())
                query = query.Where(x => x.Name.Equals(request.Name));

            if (request.Initials.NotEmpty())
                query = query.Where(x => x.Initials.Equals(request.Initials)); 

            if (request.Country.NotEmpty())
                query = query.Where(x => x.Country.Equals(request.Country)); 

            if (request.Region.NotEmpty())
                query = query.Where(x => x.Region.Equals(request.Region)); 

            return query;
        }

        public static IQueryable<IStateEnt> SetQueryKey(this IQueryable<IStateEnt> query, IStateEnt request)
        {
            // Matches on Code alone, so Code has to identify a state by itself.
            return query.Where(x => x.Code.Equals(request.Code)); 
        }

        public static bool IsFilterExpr(this IStateEnt query, IExprFilter filter)
        {
            // The record matches when any expression occurs in Code, Name or Initials. With an
            // empty expression list the result is false.
            return filter.exprList.Any(a => query.Code.IsContainsAct(a) 
                                | query.Name.IsContainsAct(a)
                                | query.Initials.IsContainsAct(a));
        }
        #endregion

    }
}
