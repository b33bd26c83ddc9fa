/*
 * Groups the eight repositories that the Tenant attribute marks as data-tenant work. The classes
 * shown behind these interfaces all take IDbContextData. The repositories arrive ready-made
 * through the constructor and are handed out unchanged.
 */
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Types;
using DRADANOR.LibDomain.UnitOfWorks;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.UnitOfWorks
{
    [Tenant(TenantType.Data)]
    public class UnitOfWorkData : UnitOfWork, IUnitOfWorkData, IUnitOfWork
    {
        public IBackupRepository Backup { get; }
        public IBranchRepository Branch { get; }
        public ILoggerRepository Logger { get; }
        public IPersonRepository Person { get; }
        public IQuotaRepository Quota { get; }
        public ITermRepository Term { get; }
        public IUserRepository User { get; }
        public IValueParRepository ValuePar { get; }

        /// <summary>
        /// The unit of work does not build these repositories itself. Its properties are get-only,
        /// so the set fixed here lasts for the whole instance. Contact, Control and Param use the
        /// global context and are not included.
        /// </summary>
        public UnitOfWorkData(
            IBackupRepository backup,
            IBranchRepository branch,
            ILoggerRepository logger,
            IPersonRepository person,
            IQuotaRepository quota,
            ITermRepository term,
            IUserRepository user,
            IValueParRepository valuePar)
        {
            Backup = backup;
            Branch = branch;
            Logger = logger;
            Person = person;
            Quota = quota;
            Term = term;
            User = user;
            ValuePar = valuePar;
        }
    }
}
