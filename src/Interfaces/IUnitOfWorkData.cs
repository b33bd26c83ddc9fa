/*
 * Extends IUnitOfWork with eight read-only repositories, covering backup, branch, logger, person,
 * quota, term, user and value-parameter storage, reached through one object.
 */
using DRADANOR.LibDomain.Interfaces;
namespace DRADANOR.LibManager.Interfaces
{
    public interface IUnitOfWorkData : IUnitOfWork
    {
        IBackupRepository Backup { get; }
        IBranchRepository Branch { get; }
        ILoggerRepository Logger { get; }
        IPersonRepository Person { get; }
        IQuotaRepository Quota { get; }
        ITermRepository Term { get; }
        IUserRepository User { get; }
        IValueParRepository ValuePar { get; }
    }
}
