/*
 * Service contract where Search returns one IBranchEnt.Root and UpSert returns nothing.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface IBranchDomainService {
    public IBranchEnt.Root Search(IBranchEnt.RootSearch request);
    public void UpSert(IBranchEnt.Root request);
  }
}
