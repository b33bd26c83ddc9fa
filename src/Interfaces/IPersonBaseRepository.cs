/*
 * Repository contract over PersonEnt.Root with two lookups, Search and SearchAny, which both take
 * the same IPersonEnt.RootSearch of Code and Document.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IPersonBaseRepository : IAbstractRepository<PersonEnt.Root> {
    public List<IPersonEnt.Root> Listen(IPersonEnt.RootListen request);
    public IPersonEnt.Root Search(IPersonEnt.RootSearch request);
    public IPersonEnt.Root SearchAny(IPersonEnt.RootSearch request);
  }
}
