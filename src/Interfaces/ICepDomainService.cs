/*
 * Service contract that uses ICepEnt as the Listen filter, the Search key and the UpSert record.
 */
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface ICepDomainService {
    public List<ICepEnt> Listen(ICepEnt model);
    public ICepEnt Search(ICepEnt model);
    public ICepEnt UpSert(ICepEnt model);
  }
}
