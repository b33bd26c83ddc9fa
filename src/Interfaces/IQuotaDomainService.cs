/*
 * Service contract where Listen returns a list of IQuotaEnt.Root, Search returns one, and UpSert
 * returns nothing.
 */
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IQuotaDomainService {
    public List<IQuotaEnt.Root> Listen(IQuotaEnt.RootListen request);
    public IQuotaEnt.Root Search(IQuotaEnt.RootSearch request);
    public void UpSert(IQuotaEnt.Root request);
  }
}
