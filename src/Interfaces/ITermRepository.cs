/*
 * Repository contract over TermEnt.Root; Listen takes a list of codes, and Search takes a single
 * Code.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface ITermRepository : IAbstractRepository<TermEnt.Root> {
    public List<ITermEnt.Root> Listen(ITermEnt.RootListen request);
    public ITermEnt.Root Search(ITermEnt.RootSearch request);
  }
}
