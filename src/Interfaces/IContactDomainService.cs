/*
 * Service contract for contacts; unlike the other services here, its UpSert returns a plain object
 * rather than void or a record.
 */
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IContactDomainService {
    public List<IContactEnt.Root> Listen(IContactEnt.RootListen request);
    public IContactEnt.Root Search(IContactEnt.RootSearch request);
    public object UpSert(IContactEnt.Root request);
  }
}
