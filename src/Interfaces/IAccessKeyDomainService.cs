/*
 * Service contract where Search returns one IAccessKeyEnt.Root and UpSert returns nothing.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface IAccessKeyDomainService {
    public IAccessKeyEnt.Root Search(IAccessKeyEnt.RootSearch request);
    public void UpSert(IAccessKeyEnt.Root request);
  }
}
