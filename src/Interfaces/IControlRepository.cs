/*
 * Repository contract over ControlEnt.Root; Listen takes IControlEnt.RootListen with its status
 * list, and Search takes the four-part RootSearch.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IControlRepository : IAbstractRepository<ControlEnt.Root> {
    public List<IControlEnt.Root> Listen(IControlEnt.RootListen request);
    public IControlEnt.Root Search(IControlEnt.RootSearch request);
  }
}
