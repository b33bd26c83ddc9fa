/*
 * Service contract where IStateEnt is filter, key and record, and UpSert returns an IStateEnt.
 */
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IStateDomainService {
    public List<IStateEnt> Listen(IStateEnt model);
    public IStateEnt Search(IStateEnt model);
    public IStateEnt UpSert(IStateEnt model);
  }
}
