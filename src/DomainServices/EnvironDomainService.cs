using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Environment lookup and full-record write over the login unit of work. UpSert takes the
    /// secret in plain text and stores it ciphered, as Validate(secret) expects.
    /// </summary>
    public class EnvironDomainService : IEnvironDomainService
    {
        private readonly IUnitOfWorkLogin _login;

        public EnvironDomainService(IUnitOfWorkLogin login)
        {
            _login = login;
        }

        public IEnvironEnt.Root Search(IEnvironEnt.RootSearch request)
        {
            request.Validate();
            var data = _login.Environ.Search(request);
            return data;
        }

        public void UpSert(IEnvironEnt.Root request)
        {
            var param = request.Mapper<EnvironEnt.Root>();
            param.Validate();
            // Ciphers ClientSecret in place, with the key derived from ClientId.
            param.CipherPass();
            _login.Environ.AddOrUpdate(param);
        }
    }
}
