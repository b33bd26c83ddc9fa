/*
 * Reads term records through the data-tenant context. Listen materializes every match of
 * SetQueryAll, and Search applies that same filter and keeps the first.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using static DRADANOR.LibManager.Entities.TermEnt;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Inter = DRADANOR.LibManager.Interfaces.ITermEnt;

namespace DRADANOR.LibManager.Repositories
{
    public class TermRepository : AbstractRepository<Root>, ITermRepository
    {
        public TermRepository(IDbContextData context, IDomainNotifications notifications)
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
            // Returns the first element Listen would produce for equal criteria. FirstOrDefault
            // makes an empty result come back as null.
            var item = GetListAll().SetQueryAll(request).FirstOrDefault();
            return item;
        }
    }
}
