/*
 * Extension methods for short-link records. They validate the stored-record and generation request
 * shapes, and build queries by code list, by a window on Last, by single code or by the Code key.
 */
using DRADANOR.LibDomain.Exts;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Models;
using System.Linq;
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Utils;

namespace DRADANOR.LibManager.Interfaces
{

    public static class IShortUrlExtensions
    {
        #region Validate

        /// <summary>
        /// A stored record needs Code and Link filled and Last set to a non-default value, which
        /// the date-range filter below relies on.
        /// </summary>
        public static void Validate(this IShortUrlEnt.Root request)
        {
            CheckUtil.NotNull(request, "request");

            CheckUtil.NotEmpty(request.Code, nameof(IShortUrlEnt.Root.Code));
            CheckUtil.NotEmpty(request.Link, nameof(IShortUrlEnt.Root.Link));
            CheckUtil.NotDefault(request.Last, nameof(IShortUrlEnt.Root.Last));
        }

        /// <summary>
        /// A generation request needs only Link, because Code and Last are not part of its check.
        /// </summary>
        public static void Validate(this IShortUrlEnt.RootGenere request)
        {
            CheckUtil.NotNull(request, "request");
            CheckUtil.NotEmpty(request.Link, nameof(IShortUrlEnt.RootGenere.Link));
        }

        #endregion

        #region QUERY

        /// <summary>
        /// Each bound is exclusive: LastStart keeps records strictly after it and LastEnd keeps
        /// records strictly before it. A default bound is ignored. For example, a set LastStart
        /// with a default LastEnd filters on the lower bound only, and two default bounds leave
        /// Last unfiltered. The code-list filter is combined with AND.
        /// </summary>
        public static IQueryable<IShortUrlEnt.Root> SetQueryAll(this IQueryable<IShortUrlEnt.Root> query, IShortUrlEnt.RootListen request)
        {

            if (request.CodeList.NotEmpty())
                query = query.Where(x => request.CodeList.Contains(x.Code));

            if (request.LastStart.NotDefault())
                query = query.Where(x => x.Last > request.LastStart);

            if (request.LastEnd.NotDefault())
                query = query.Where(x => x.Last < request.LastEnd);

            return query;
        }

        /// <summary>
        /// An empty Code returns the query unchanged.
        /// </summary>
        public static IQueryable<IShortUrlEnt.Root> SetQueryAll(this IQueryable<IShortUrlEnt.Root> query, IShortUrlEnt.RootSearch request)
        {

            if (request.Code.NotEmpty())
                query = query.Where(x => x.Code.Equals(request.Code));

            return query;
        }

        public static IQueryable<IShortUrlEnt.Root> SetQueryKey(this IQueryable<IShortUrlEnt.Root> query, IShortUrlEnt.Root request)
        {
            // Code alone identifies a record.
            return query.Where(x => x.Code.Equals(request.Code)); 
        }
        #endregion

    }
}
