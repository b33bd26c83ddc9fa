using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Person service over the data unit of work. Documents are brought back to their stored form
    /// (digits only) before any lookup or write, and a searched document must have valid check
    /// digits.
    /// </summary>
    public class PersonDomainService : IPersonDomainService
    {
        private readonly IUnitOfWorkData _data;

        public PersonDomainService(IUnitOfWorkData data)
        {
            _data = data;
        }

        public List<IPersonEnt.Root> Listen(IPersonEnt.RootListen request)
        {
            request.AjustDocto();
            var data = _data.Person.Listen(request);
            return data;
        }

        public IPersonEnt.Root Search(IPersonEnt.RootSearch request)
        {
            request.AjustDocto();
            request.ValidateDocto();
            var data = _data.Person.Search(request);
            return data;
        }

        public void UpSert(IPersonEnt.Root request)
        {
            var param = request.Mapper<PersonEnt.Root>();
            param.AjustDocto();
            param.Validate();
            _data.Person.AddOrUpdate(param);
        }
    }
}
