/*
 * Service contract where Search returns one ITermEnt.Root and UpSert returns nothing.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface ITermDomainService {
    public ITermEnt.Root Search(ITermEnt.RootSearch request);
    public void UpSert(ITermEnt.Root request);
  }
}
