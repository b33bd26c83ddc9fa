/*
 * Service contract where ICityEnt is filter, key and record, and UpSert returns an ICityEnt.
 */
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface ICityDomainService {
    public List<ICityEnt> Listen(ICityEnt model);
    public ICityEnt Search(ICityEnt model);
    public ICityEnt UpSert(ICityEnt model);
  }
}
