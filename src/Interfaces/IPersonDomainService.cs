/*
 * Service contract where Listen returns a list of IPersonEnt.Root, Search returns one, and UpSert
 * returns nothing.
 */
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IPersonDomainService {
    public List<IPersonEnt.Root> Listen(IPersonEnt.RootListen request);
    public IPersonEnt.Root Search(IPersonEnt.RootSearch request);
    public void UpSert(IPersonEnt.Root request);
  }
}
