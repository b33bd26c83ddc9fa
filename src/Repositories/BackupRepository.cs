/*
 * Reads backup records through the data-tenant context. Listen returns every match of a request
 * and Search returns the first match of the same filter kind. Both start from the inherited
 * GetListAll query.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using static DRADANOR.LibManager.Entities.BackupEnt;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Inter = DRADANOR.LibManager.Interfaces.IBackupEnt;

namespace DRADANOR.LibManager.Repositories
{
    public class BackupRepository : AbstractRepository<Root>, IBackupRepository
    {
        public BackupRepository(IDbContextData context, IDomainNotifications notifications)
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
            // FirstOrDefault gives null when nothing matches, so callers must check the result
            // before using it.
            var item = GetListAll().SetQueryAll(request).FirstOrDefault();
            return item;
        }
    }
}
