/*
 * Repository contract over TenantEnt.Root; Listen takes a list of environments, and Search takes a
 * single Environment.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface ITenantRepository : IAbstractRepository<TenantEnt.Root> {
    public List<ITenantEnt.Root> Listen(ITenantEnt.RootListen request);
    public ITenantEnt.Root Search(ITenantEnt.RootSearch request);
  }
}
