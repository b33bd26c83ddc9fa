using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Person service over the login unit of work, the twin of PersonDomainService. Documents are
    /// brought back to their stored form before any lookup or write.
    /// </summary>
    public class PersonEspDomainService : IPersonEspDomainService
    {
        private readonly IUnitOfWorkLogin _login;

        public PersonEspDomainService(IUnitOfWorkLogin login)
        {
            _login = login;
        }

        public List<IPersonEnt.Root> Listen(IPersonEnt.RootListen request)
        {
            request.AjustDocto();
            var data = _login.Person.Listen(request);
            return data;
        }

        public IPersonEnt.Root Search(IPersonEnt.RootSearch request)
        {
            request.AjustDocto();
            request.ValidateDocto();
            var data = _login.Person.Search(request);
            return data;
        }

        public void UpSert(IPersonEnt.Root request)
        {
            var param = request.Mapper<PersonEnt.Root>();
            param.AjustDocto();
            param.Validate();
            _login.Person.AddOrUpdate(param);
        }
    }
}
