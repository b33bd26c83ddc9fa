/*
 * Repository contract over ContactEnt.Root; Search takes IContactEnt.RootSearch with Environ and
 * Code, and Listen takes IContactEnt.RootListen.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IContactRepository : IAbstractRepository<ContactEnt.Root> {
    public List<IContactEnt.Root> Listen(IContactEnt.RootListen request);
    public IContactEnt.Root Search(IContactEnt.RootSearch request);
  }
}
