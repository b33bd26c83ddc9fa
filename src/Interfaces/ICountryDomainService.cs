/*
 * Service contract where ICountryEnt is filter, key and record, and UpSert returns an ICountryEnt.
 */
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface ICountryDomainService {
    public List<ICountryEnt> Listen(ICountryEnt model);
    public ICountryEnt Search(ICountryEnt model);
    public ICountryEnt UpSert(ICountryEnt model);
  }
}
