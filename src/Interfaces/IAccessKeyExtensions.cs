/*
 * Validates an access key before it is generated, and turns list or search requests into LINQ
 * filters on access-key records. The filters only chain Where clauses onto the query they are
 * given, so nothing runs until the caller enumerates it.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Utils;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// Validation and query filters for access keys.
    /// </summary>
    public static class IAccessKeyExtensions
    {
        #region Validate

        public static void Validate(this IAccessKeyEnt.RootGenere accessKey)
        {
            // The key itself is checked first because the next check reads accessKey.Name.
            CheckUtil.NotNull(accessKey, nameof(accessKey));
            CheckUtil.NotEmpty(accessKey.Name, nameof(accessKey.Name));
        }

        #endregion

        #region QUERY

        public static IQueryable<IAccessKeyEnt.Root> SetQueryAll(this IQueryable<IAccessKeyEnt.Root> query, IAccessKeyEnt.RootListen request)
        {
            // Each list that NotEmpty accepts adds one Where, so a record must match every such
            // list and any one value within a list; a request with no lists returns the query
            // unchanged.
            if (request.CodeList.NotEmpty()) query = query.Where(x => request.CodeList.Contains(x.Code));
            if (request.EnvironList.NotEmpty()) query = query.Where(x => request.EnvironList.Contains(x.Environ));
            if (request.BranchList.NotEmpty()) query = query.Where(x => request.BranchList.Contains(x.Branch));
            if (request.TermList.NotEmpty()) query = query.Where(x => request.TermList.Contains(x.Term));
            if (request.UserList.NotEmpty()) query = query.Where(x => request.UserList.Contains(x.User));
            return query;
        }

        public static IQueryable<IAccessKeyEnt.Root> SetQueryAll(this IQueryable<IAccessKeyEnt.Root> query, IAccessKeyEnt.RootSearch request)
        {
            if (request.Code.NotEmpty()) query = query.Where(x => x.Code.Equals(request.Code));
            return query;
        }

        #endregion
    }
}
