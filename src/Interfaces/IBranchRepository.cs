/*
 * Repository contract over BranchEnt.Root; Listen maps an IBranchEnt.RootListen to a list, and
 * Search maps an IBranchEnt.RootSearch to one Root.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IBranchRepository : IAbstractRepository<BranchEnt.Root> {
    public List<IBranchEnt.Root> Listen(IBranchEnt.RootListen request);
    public IBranchEnt.Root Search(IBranchEnt.RootSearch request);
  }
}
