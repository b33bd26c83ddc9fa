/*
 * Repository contract over QuotaEnt.Root; Listen takes lists plus a date pair, and Search takes a
 * Code and Date.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IQuotaRepository : IAbstractRepository<QuotaEnt.Root> {
    public List<IQuotaEnt.Root> Listen(IQuotaEnt.RootListen request);
    public IQuotaEnt.Root Search(IQuotaEnt.RootSearch request);
  }
}
