using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Access key lookup by code and full-record write over the login unit of work; the record is
    /// mapped to an AccessKeyEnt.Root before it is stored.
    /// </summary>
    public class AccessKeyDomainService : IAccessKeyDomainService
    {
        private readonly IUnitOfWorkLogin _login;

        public AccessKeyDomainService(IUnitOfWorkLogin login)
        {
            _login = login;
        }

        public IAccessKeyEnt.Root Search(IAccessKeyEnt.RootSearch request)
        {
            var data = _login.AccessKey.Search(request);
            return data;
        }

        public void UpSert(IAccessKeyEnt.Root request)
        {
            var param = request.Mapper<AccessKeyEnt.Root>();
            _login.AccessKey.AddOrUpdate(param);
        }
    }
}
