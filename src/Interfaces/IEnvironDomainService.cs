/*
 * Service contract where Search returns one IEnvironEnt.Root and UpSert returns nothing.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface IEnvironDomainService {
    public IEnvironEnt.Root Search(IEnvironEnt.RootSearch request);
    public void UpSert(IEnvironEnt.Root request);
  }
}
