/*
 * Service contract where Listen returns a list of IControlEnt.Root, Search returns one, and UpSert
 * returns nothing.
 */
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IControlDomainService {
    public List<IControlEnt.Root> Listen(IControlEnt.RootListen request);
    public IControlEnt.Root Search(IControlEnt.RootSearch request);
    public void UpSert(IControlEnt.Root request);
  }
}
