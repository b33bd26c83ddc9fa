/*
 * Reads branch records through the data-tenant context. Listen collects all matches of SetQueryAll
 * into a list, and Search applies the same filter but keeps only the first hit.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using static DRADANOR.LibManager.Entities.BranchEnt;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Inter = DRADANOR.LibManager.Interfaces.IBranchEnt;

namespace DRADANOR.LibManager.Repositories
{
    public class BranchRepository : AbstractRepository<Root>, IBranchRepository
    {
        public BranchRepository(IDbContextData context, IDomainNotifications notifications)
            : base(context, notifications)
        {
        }

        public List<Inter.Root> Listen(Inter.RootListen request)
        {
            // ToList runs the query at once, and an empty list means no match rather than a
            // failure.
            var list = GetListAll().SetQueryAll(request).ToList();
            return list;
        }

        public Inter.Root Search(Inter.RootSearch request)
        {
            var item = GetListAll().SetQueryAll(request).FirstOrDefault();
            return item;
        }
    }
}
