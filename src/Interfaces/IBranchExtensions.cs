/*
 * Builds branch queries from a listing request of six lists or from a search request by Code. Both
 * chain Where clauses that run only when the query is enumerated.
 */
using DRADANOR.LibDomain.Extensions;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// Query filters for branches.
    /// </summary>
    public static class IBranchExtensions
    {
        #region QUERY

        public static IQueryable<IBranchEnt.Root> SetQueryAll(this IQueryable<IBranchEnt.Root> query, IBranchEnt.RootListen request)
        {
            // Every list that NotEmpty accepts is ANDed with the others; with CodeList and
            // StatusList both set, only branches whose Code and Status each appear in their list
            // are kept.
            if (request.CodeList.NotEmpty()) query = query.Where(x => request.CodeList.Contains(x.Code));
            if (request.DoctoList.NotEmpty()) query = query.Where(x => request.DoctoList.Contains(x.Docto));
            if (request.GroupList.NotEmpty()) query = query.Where(x => request.GroupList.Contains(x.Group));
            if (request.StatusList.NotEmpty()) query = query.Where(x => request.StatusList.Contains(x.Status));
            if (request.CityList.NotEmpty()) query = query.Where(x => request.CityList.Contains(x.City));
            if (request.StateList.NotEmpty()) query = query.Where(x => request.StateList.Contains(x.State));
            return query;
        }

        public static IQueryable<IBranchEnt.Root> SetQueryAll(this IQueryable<IBranchEnt.Root> query, IBranchEnt.RootSearch request)
        {
            // An empty Code adds no filter and leaves the query unfiltered.
            if (request.Code.NotEmpty()) query = query.Where(x => x.Code.Equals(request.Code));
            return query;
        }

        #endregion
    }
}
