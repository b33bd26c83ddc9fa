/*
 * Repository contract over AccessKeyEnt.Root; besides Listen and Search it adds Genere, which
 * turns an IAccessKeyEnt.RootGenere into a Root.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IAccessKeyRepository : IAbstractRepository<AccessKeyEnt.Root> {
    public List<IAccessKeyEnt.Root> Listen(IAccessKeyEnt.RootListen request);
    public IAccessKeyEnt.Root Search(IAccessKeyEnt.RootSearch request);
    public IAccessKeyEnt.Root Genere(IAccessKeyEnt.RootGenere request);
  }
}
