/*
 * Repository contract over LoggerEnt.Root; it has only Listen and Search, with no Cleaner
 * counterpart.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface ILoggerRepository : IAbstractRepository<LoggerEnt.Root> {
    public List<ILoggerEnt.Root> Listen(ILoggerEnt.RootListen request);
    public ILoggerEnt.Root Search(ILoggerEnt.RootSearch request);
  }
}
