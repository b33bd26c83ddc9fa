/*
 * Builds on the UnitOfWork base to bundle six repositories (environ, tenant, person, user, access
 * key and short URL) into one unit of work tagged TenantType.Manager, each exposed through a
 * get-only property set in the constructor.
 */
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Types;
using DRADANOR.LibDomain.UnitOfWorks;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.UnitOfWorks
{
    [Tenant(TenantType.Manager)]
    public class UnitOfWorkLogin : UnitOfWork, IUnitOfWorkLogin
    {
        public IEnvironRepository Environ { get; }
        public ITenantRepository Tenant { get; }
        /// <summary>
        /// Person and User expose the Esp repository types under shorter names, so uow.Person
        /// returns an IPersonEspRepository, not an IPersonRepository.
        /// </summary>
        public IPersonEspRepository Person { get; }
        public IUserEspRepository User { get; }
        public IAccessKeyRepository AccessKey { get; }
        public IShortUrlRepository ShortUrl { get; }

        public UnitOfWorkLogin(
IEnvironRepository environ
, ITenantRepository tenant
, IPersonEspRepository person
, IUserEspRepository user
, IAccessKeyRepository accessKey
, IShortUrlRepository shortUrl
)
        {
            Environ = environ;
            Tenant = tenant;
            Person = person;
            User = user;
            AccessKey = accessKey;
            ShortUrl = shortUrl;
        }
    }
}
