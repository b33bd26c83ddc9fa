/*
 * Registers the LibManager types with the dependency-injection container through the AddInstall
 * extension, pairing each interface with its concrete class. AddLibManager runs four groups in
 * order: entity roots, repositories, domain services and units of work. The units of work take
 * repositories through their constructors, so a container built from AddLibManagerUnt alone could
 * not create them. Each group method is public and can be called on its own. Every registration
 * goes through AddInstall, so lifetimes and the handling of duplicates are whatever that extension
 * does.
 */
using Microsoft.Extensions.DependencyInjection;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.DomainServices;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Repositories;
using DRADANOR.LibManager.UnitOfWorks;

namespace DRADANOR.LibManager
{
    public static class ServiceCollectionsExtensions
    {
        /// <summary>
        /// Registers every group in one call. A host that needs the units of work should use this
        /// or also apply AddLibManagerRep, because their constructor arguments come from that
        /// group.
        /// </summary>
        public static void AddLibManager(this IServiceCollection service)
        {
            AddLibManagerEnt(service);
            AddLibManagerRep(service);
            AddLibManagerSrv(service);
            AddLibManagerUnt(service);
        }
        /// <summary>
        /// Nine entity mappings, each binding an interface's nested Root type to the Root type of
        /// the same outer name under the Entities namespace, which the Entities. prefix names
        /// explicitly.
        /// </summary>
        public static void AddLibManagerEnt(this IServiceCollection service)
        {
            service.AddInstall<IEnvironEnt.Root, Entities.EnvironEnt.Root>();
            service.AddInstall<ITenantEnt.Root, Entities.TenantEnt.Root>();
            service.AddInstall<IAccessKeyEnt.Root, Entities.AccessKeyEnt.Root>();
            service.AddInstall<IParamEnt.Root, Entities.ParamEnt.Root>();
            service.AddInstall<IRedisEnt.Root, Entities.RedisEnt.Root>();
            service.AddInstall<IBackupEnt.Root, Entities.BackupEnt.Root>();
            service.AddInstall<IBranchEnt.Root, Entities.BranchEnt.Root>();
            service.AddInstall<ITermEnt.Root, Entities.TermEnt.Root>();
            service.AddInstall<IUserEnt.Root, Entities.UserEnt.Root>();
        }
        /// <summary>
        /// Twenty-three repositories. The four held by UnitOfWorkGlobal (Contact, Control, Param,
        /// Redis) and the six held by UnitOfWorkLogin (Environ, Tenant, PersonEsp, UserEsp,
        /// AccessKey, ShortUrl) come from this list, so removing one of those makes that unit of
        /// work impossible to construct.
        /// </summary>
        public static void AddLibManagerRep(this IServiceCollection service)
        {
            service.AddInstall<IEnvironRepository, EnvironRepository>();
            service.AddInstall<ITenantRepository, TenantRepository>();
            service.AddInstall<IPersonEspRepository, PersonEspRepository>();
            service.AddInstall<IUserEspRepository, UserEspRepository>();
            service.AddInstall<IAccessKeyRepository, AccessKeyRepository>();
            service.AddInstall<IShortUrlRepository, ShortUrlRepository>();
            service.AddInstall<IContactRepository, ContactRepository>();
            service.AddInstall<IControlRepository, ControlRepository>();
            service.AddInstall<IParamRepository, ParamRepository>();
            service.AddInstall<IRedisRepository, RedisRepository>();
            service.AddInstall<IBackupRepository, BackupRepository>();
            service.AddInstall<IBranchRepository, BranchRepository>();
            service.AddInstall<ITermRepository, TermRepository>();
            service.AddInstall<ILoggerRepository, LoggerRepository>();
            service.AddInstall<IPersonRepository, PersonRepository>();
            service.AddInstall<IQuotaRepository, QuotaRepository>();
            service.AddInstall<IUserRepository, UserRepository>();
            service.AddInstall<IValueParRepository, ValueParRepository>();
            service.AddInstall<ICountryRepository, CountryRepository>();
            service.AddInstall<IRegionRepository, RegionRepository>();
            service.AddInstall<IStateRepository, StateRepository>();
            service.AddInstall<ICityRepository, CityRepository>();
            service.AddInstall<ICepRepository, CepRepository>();
        }
        /// <summary>
        /// Twenty-three domain services, registered through AddInstall the same way as the
        /// repositories.
        /// </summary>
        public static void AddLibManagerSrv(this IServiceCollection service)
        {
            service.AddInstall<ITokenDomainService, TokenDomainService>();
            service.AddInstall<ITenantDomainService, TenantDomainService>();
            service.AddInstall<IEnvironDomainService, EnvironDomainService>();
            service.AddInstall<IPersonEspDomainService, PersonEspDomainService>();
            service.AddInstall<IUserEspDomainService, UserEspDomainService>();
            service.AddInstall<IAccessKeyDomainService, AccessKeyDomainService>();
            service.AddInstall<IShortUrlDomainService, ShortUrlDomainService>();
            service.AddInstall<IContactDomainService, ContactDomainService>();
            service.AddInstall<IControlDomainService, ControlDomainService>();
            service.AddInstall<IParamDomainService, ParamDomainService>();
            service.AddInstall<IBackupDomainService, BackupDomainService>();
            service.AddInstall<IBranchDomainService, BranchDomainService>();
            service.AddInstall<ILoggerDomainService, LoggerDomainService>();
            service.AddInstall<IPersonDomainService, PersonDomainService>();
            service.AddInstall<IQuotaDomainService, QuotaDomainService>();
            service.AddInstall<ITermDomainService, TermDomainService>();
            service.AddInstall<IUserDomainService, UserDomainService>();
            service.AddInstall<IValueParDomainService, ValueParDomainService>();
            service.AddInstall<ICountryDomainService, CountryDomainService>();
            service.AddInstall<IRegionDomainService, RegionDomainService>();
            service.AddInstall<IStateDomainService, StateDomainService>();
            service.AddInstall<ICityDomainService, CityDomainService>();
            service.AddInstall<ICepDomainService, CepDomainService>();
        }
        /// <summary>
        /// Four units of work. Each takes its repositories by constructor, as UnitOfWorkGlobal and
        /// UnitOfWorkLogin show, so AddLibManagerRep must be applied to the same collection before
        /// the provider is built.
        /// </summary>
        public static void AddLibManagerUnt(this IServiceCollection service)
        {
			service.AddInstall<IUnitOfWorkLogin, UnitOfWorkLogin>();
			service.AddInstall<IUnitOfWorkGlobal, UnitOfWorkGlobal>();
			service.AddInstall<IUnitOfWorkData, UnitOfWorkData>();
			service.AddInstall<IUnitOfWorkLograd, UnitOfWorkLograd>();
        }
    }
}
