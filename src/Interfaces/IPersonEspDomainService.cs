using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  /// <summary>
  /// Twin of IPersonDomainService over the login store: list, single lookup and full-record write.
  /// </summary>
  public interface IPersonEspDomainService {
    public List<IPersonEnt.Root> Listen(IPersonEnt.RootListen request);
    public IPersonEnt.Root Search(IPersonEnt.RootSearch request);
    public void UpSert(IPersonEnt.Root request);
  }
}
