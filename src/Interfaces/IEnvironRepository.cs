/*
 * Repository contract over EnvironEnt.Root; Listen takes IEnvironEnt.RootListen, which includes a
 * token code list, and Search takes RootSearch.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IEnvironRepository : IAbstractRepository<EnvironEnt.Root> {
    public List<IEnvironEnt.Root> Listen(IEnvironEnt.RootListen request);
    public IEnvironEnt.Root Search(IEnvironEnt.RootSearch request);
  }
}
