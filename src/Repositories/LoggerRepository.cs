/*
 * Reads log records through the data-tenant context. Listen gathers everything SetQueryAll
 * selects, and Search narrows by SetQueryKey and returns only the first result.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using static DRADANOR.LibManager.Entities.LoggerEnt;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Inter = DRADANOR.LibManager.Interfaces.ILoggerEnt;

namespace DRADANOR.LibManager.Repositories
{
    public class LoggerRepository : AbstractRepository<Root>, ILoggerRepository
    {
        public LoggerRepository(IDbContextData context, IDomainNotifications notifications)
            : base(context, notifications)
        {
        }

        public List<Inter.Root> Listen(Inter.RootListen request)
        {
            var list = GetListAll().SetQueryAll(request).ToList();
            return list;
        }

        public Inter.Root Search(Inter.RootSearch request)
        {
            // SetQueryKey is used here instead of the SetQueryAll filter that Listen uses. An
            // empty match gives null, not an exception.
            var item = GetListAll().SetQueryKey(request).FirstOrDefault();
            return item;
        }
    }
}
