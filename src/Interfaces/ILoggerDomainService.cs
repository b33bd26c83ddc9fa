/*
 * Log service contract; alongside Listen, Search and UpSert, both Cleaner and CleanerFilter take
 * an ILoggerEnt.Root and return nothing.
 */
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface ILoggerDomainService {
    public List<ILoggerEnt.Root> Listen(ILoggerEnt.RootListen request);
    public ILoggerEnt.Root Search(ILoggerEnt.RootSearch request);
    public void UpSert(ILoggerEnt.Root request);
    public void Cleaner(ILoggerEnt.Root request);
    public void CleanerFilter(ILoggerEnt.Root request);
  }
}
