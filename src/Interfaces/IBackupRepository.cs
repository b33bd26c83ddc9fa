/*
 * Repository contract over BackupEnt.Root; Listen maps an IBackupEnt.RootListen to a list, and
 * Search returns a single record.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IBackupRepository : IAbstractRepository<BackupEnt.Root> {
    public List<IBackupEnt.Root> Listen(IBackupEnt.RootListen request);
    public IBackupEnt.Root Search(IBackupEnt.RootSearch request);
  }
}
