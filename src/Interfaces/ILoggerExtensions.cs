using DRADANOR.LibDomain.Extensions;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// Query filters for logger entries.
    /// </summary>
    public static class ILoggerExtensions
    {
        #region QUERY

        /// <summary>
        /// Each non-empty list narrows the query; a date bound left at default is not applied.
        /// </summary>
        public static IQueryable<ILoggerEnt.Root> SetQueryAll(this IQueryable<ILoggerEnt.Root> query, ILoggerEnt.RootListen request)
        {
            if (request.TypeList.NotEmpty()) query = query.Where(x => request.TypeList.Contains(x.Type));
            if (request.CodeList.NotEmpty()) query = query.Where(x => request.CodeList.Contains(x.Code));
            if (request.GatewayList.NotEmpty()) query = query.Where(x => request.GatewayList.Contains(x.Gateway));
            if (request.SessionList.NotEmpty()) query = query.Where(x => request.SessionList.Contains(x.Session));
            if (request.GroupList.NotEmpty()) query = query.Where(x => request.GroupList.Contains(x.Group));
            if (request.StatusList.NotEmpty()) query = query.Where(x => request.StatusList.Contains(x.Status));
            if (request.StartDate != default) query = query.Where(x => x.Date >= request.StartDate);
            if (request.EndDate != default) query = query.Where(x => x.Date <= request.EndDate);
            return query;
        }

        /// <summary>
        /// Type, Group, Date and Code together are the key. The request's Group is a name: it is
        /// parsed to the enum first, and a name of no member becomes GroupType.None.
        /// </summary>
        public static IQueryable<ILoggerEnt.Root> SetQueryKey(this IQueryable<ILoggerEnt.Root> query, ILoggerEnt.RootSearch request)
        {
            var group = request.Group.ToValueType<ILoggerEnt.GroupType>();
            return query.Where(x => x.Type == request.Type
                                 && x.Group == group
                                 && x.Date == request.Date
                                 && x.Code.Equals(request.Code));
        }

        #endregion
    }
}
