/*
 * Reads control records through the global context. Listen collects every row selected by
 * SetQueryAll, while Search uses SetQueryKey and returns one row at most.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using static DRADANOR.LibManager.Entities.ControlEnt;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Inter = DRADANOR.LibManager.Interfaces.IControlEnt;

namespace DRADANOR.LibManager.Repositories
{
    public class ControlRepository : AbstractRepository<Root>, IControlRepository
    {
        public ControlRepository(IDbContextGlobal context, IDomainNotifications notifications)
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
            // Because this uses SetQueryKey rather than SetQueryAll, Listen and Search may filter
            // differently. FirstOrDefault yields null when no row fits.
            var item = GetListAll().SetQueryKey(request).FirstOrDefault();
            return item;
        }
    }
}
