/*
 * Supplies defaults, required-field checks and query builders for terminal records. SetDefault
 * fills code and name from the application settings file, and the Validate overloads check
 * requests before use. SetQueryAll, SetQueryKey and IsFilterExpr narrow a terminal query or test
 * one record against free-text expressions.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Types;
using DRADANOR.LibDomain.Utils;
using System.Data;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{
    public static class ITermExtensions
    {
        public static ITermEnt.Root SetDefault(this ITermEnt.Root term)
        {
            // The settings are built again on every call. The same instance is returned, so the
            // call can be chained.
            var config = ConfigFileExtensions.GetConfigBuild(ConfigFile.AppSettings);
            term.Code = config["terminal:code"];
            term.Name = config["terminal:name"];
            return term;
        }

        public static void Validate(this ITermEnt.RootListen term)
        {
            CheckUtil.NotNull(term, nameof(term));
        }

        public static void Validate(this ITermEnt.RootSearch term)
        {
            CheckUtil.NotNull(term, nameof(term));
            // A search must name a Code.
            CheckUtil.NotEmpty(term.Code, nameof(term.Code));
        }

        public static void Validate(this ITermEnt.Root term)
        {
            CheckUtil.NotNull(term, nameof(term));
            CheckUtil.NotEmpty(term.Code, nameof(term.Code));
            CheckUtil.NotEmpty(term.Name, nameof(term.Name));
        }

        public static IQueryable<ITermEnt.Root> SetQueryAll(this IQueryable<ITermEnt.Root> query, ITermEnt.RootListen request)
        {
            // NotEmpty is used, so a null or empty CodeList leaves the query unfiltered.
            if (request.CodeList.NotEmpty()) query = query.Where(x => request.CodeList.Contains(x.Code));
            return query;
        }

        public static IQueryable<ITermEnt.Root> SetQueryAll(this IQueryable<ITermEnt.Root> query, ITermEnt.RootSearch request)
        {
            // A blank Code leaves the query unfiltered rather than matching empty codes.
            if (request.Code.NotEmpty()) query = query.Where(x => x.Code.Equals(request.Code));
            return query;
        }

        /// <summary>
        /// Keys on Code taken from a full record rather than from a search request.
        /// </summary>
        public static IQueryable<ITermEnt.Root> SetQueryKey(this IQueryable<ITermEnt.Root> query, ITermEnt.Root request)
        {
            return query.Where(x => x.Code.Equals(request.Code));
        }

        public static bool IsFilterExpr(this ITermEnt.Root query, IExprFilter filter)
        {
            // True when any expression matches Code or Name. An empty exprList gives false.
            return filter.exprList.Any(x => query.Code.IsContainsAct(x) | query.Name.IsContainsAct(x));
        }

    }
}
