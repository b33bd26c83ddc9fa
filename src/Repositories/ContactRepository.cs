/*
 * Reads contact records through the global context. Listen filters with SetQueryAll and collects
 * every match, while Search filters with SetQueryKey and keeps only the first hit.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using static DRADANOR.LibManager.Entities.ContactEnt;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Inter = DRADANOR.LibManager.Interfaces.IContactEnt;

namespace DRADANOR.LibManager.Repositories
{
    public class ContactRepository : AbstractRepository<Root>, IContactRepository
    {
        public ContactRepository(IDbContextGlobal context, IDomainNotifications notifications)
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
            // Unlike Listen, this narrows by SetQueryKey, so similar search and list requests may
            // match different rows. No match returns null.
            var item = GetListAll().SetQueryKey(request).FirstOrDefault();
            return item;
        }
    }
}
