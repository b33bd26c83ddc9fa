/*
 * Reads quota records through the data-tenant context. Listen collects every match of SetQueryAll,
 * while Search narrows with SetQueryKey and returns the first row.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using static DRADANOR.LibManager.Entities.QuotaEnt;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Inter = DRADANOR.LibManager.Interfaces.IQuotaEnt;

namespace DRADANOR.LibManager.Repositories
{
    public class QuotaRepository : AbstractRepository<Root>, IQuotaRepository
    {
        public QuotaRepository(IDbContextData context, IDomainNotifications notifications)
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
            // Search and Listen use different filters here, so a search request is not just a
            // one-item list request. It returns null when nothing matches.
            var item = GetListAll().SetQueryKey(request).FirstOrDefault();
            return item;
        }
    }
}
