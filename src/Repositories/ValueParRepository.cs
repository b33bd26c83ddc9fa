/*
 * Reads value-parameter records through the data-tenant context. Listen gathers all matches of
 * SetQueryAll, and Search applies the same filter but keeps only the first.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using static DRADANOR.LibManager.Entities.ValueParEnt;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Inter = DRADANOR.LibManager.Interfaces.IValueParEnt;

namespace DRADANOR.LibManager.Repositories
{
    public class ValueParRepository : AbstractRepository<Root>, IValueParRepository
    {
        public ValueParRepository(IDbContextData context, IDomainNotifications notifications)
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
            // This is equivalent to the first element of Listen for equal criteria. FirstOrDefault
            // turns no match into null.
            var item = GetListAll().SetQueryAll(request).FirstOrDefault();
            return item;
        }
    }
}
