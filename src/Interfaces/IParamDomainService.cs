/*
 * Service contract where Search returns one IParamEnt.Root and UpSert returns nothing.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface IParamDomainService {
    public IParamEnt.Root Search(IParamEnt.RootSearch request);
    public void UpSert(IParamEnt.Root request);
  }
}
