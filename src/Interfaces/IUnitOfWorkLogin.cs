/*
 * Extends IUnitOfWork with six read-only repositories for environments, tenants, person, user,
 * access keys and short URLs.
 */
using DRADANOR.LibDomain.Interfaces;
namespace DRADANOR.LibManager.Interfaces
{
    public interface IUnitOfWorkLogin : IUnitOfWork
    {
        IEnvironRepository Environ { get; }
        ITenantRepository Tenant { get; }
        /// <summary>
        /// Person and User here use the IPersonEspRepository and IUserEspRepository types, not the
        /// ones in IUnitOfWorkData.
        /// </summary>
        IPersonEspRepository Person { get; }
        IUserEspRepository User { get; }
        IAccessKeyRepository AccessKey { get; }
        IShortUrlRepository ShortUrl { get; }
    }
}
