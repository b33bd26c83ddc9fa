/*
 * Service contract where Search returns one IBackupEnt.Root and UpSert returns nothing.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface IBackupDomainService {
    public IBackupEnt.Root Search(IBackupEnt.RootSearch request);
    public void UpSert(IBackupEnt.Root request);
  }
}
