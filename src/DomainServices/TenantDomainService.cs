using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Tenant lookup by environment and full-record write over the login unit of work; both the
    /// request and the mapped TenantEnt.Root are validated before the repository is called.
    /// </summary>
    public class TenantDomainService : ITenantDomainService
    {
        private readonly IUnitOfWorkLogin _login;

        public TenantDomainService(IUnitOfWorkLogin login)
        {
            _login = login;
        }

        public ITenantEnt.Root Search(ITenantEnt.RootSearch request)
        {
            request.Validate();
            var data = _login.Tenant.Search(request);
            return data;
        }

        public void UpSert(ITenantEnt.Root request)
        {
            var param = request.Mapper<TenantEnt.Root>();
            param.Validate();
            _login.Tenant.AddOrUpdate(param);
        }
    }
}
