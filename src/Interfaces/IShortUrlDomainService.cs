/*
 * Service contract where Search and Upsert use IShortUrlEnt.Root, and Genere returns one for a
 * RootGenere.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface IShortUrlDomainService {
    public IShortUrlEnt.Root Search(IShortUrlEnt.RootSearch request);
    public IShortUrlEnt.Root Upsert(IShortUrlEnt.Root request);
    public IShortUrlEnt.Root Genere(IShortUrlEnt.RootGenere request);
  }
}
