/*
 * Service contract where IRegionEnt is filter, key and record, and UpSert returns an IRegionEnt.
 */
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IRegionDomainService {
    public List<IRegionEnt> Listen(IRegionEnt model);
    public IRegionEnt Search(IRegionEnt model);
    public IRegionEnt UpSert(IRegionEnt model);
  }
}
