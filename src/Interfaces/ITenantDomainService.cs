/*
 * Service contract where Search returns one ITenantEnt.Root and UpSert returns nothing.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface ITenantDomainService {
    public ITenantEnt.Root Search(ITenantEnt.RootSearch request);
    public void UpSert(ITenantEnt.Root request);
  }
}
