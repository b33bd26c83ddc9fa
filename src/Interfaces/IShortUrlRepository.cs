/*
 * Repository contract over ShortUrlEnt.Root; alongside Listen and Search, Genere takes an
 * IShortUrlEnt.RootGenere and returns a Root.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IShortUrlRepository : IAbstractRepository<ShortUrlEnt.Root> {
    public List<IShortUrlEnt.Root> Listen(IShortUrlEnt.RootListen request);
    public IShortUrlEnt.Root Search(IShortUrlEnt.RootSearch request);
    public IShortUrlEnt.Root Genere(IShortUrlEnt.RootGenere request);
  }
}
