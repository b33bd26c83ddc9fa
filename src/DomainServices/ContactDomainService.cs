/*
 * Reads and writes contacts through the Contact repository of the global unit of work; lookups
 * pass the request straight through, while writes map it to a ContactEnt.Root first.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Contact service over the global unit of work; UpSert returns the mapped ContactEnt.Root
    /// that was stored.
    /// </summary>
    public class ContactDomainService : IContactDomainService
    {
        private readonly IUnitOfWorkGlobal _global;

        public ContactDomainService(IUnitOfWorkGlobal global)
        {
            _global = global;
        }

        public List<IContactEnt.Root> Listen(IContactEnt.RootListen request)
        {
            var data = _global.Contact.Listen(request);
            return data;
        }

        public IContactEnt.Root Search(IContactEnt.RootSearch request)
        {
            var data = _global.Contact.Search(request);
            return data;
        }

        /// <summary>
        /// Declared as object, yet the value is the mapped ContactEnt.Root given to AddOrUpdate, so
        /// callers need a cast to use it as a record.
        /// </summary>
        public object UpSert(IContactEnt.Root request)
        {
            var param = request.Mapper<ContactEnt.Root>();
            _global.Contact.AddOrUpdate(param);
            return param;
        }
    }
}
