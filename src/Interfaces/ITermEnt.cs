/*
 * Term shapes keyed by Code; Root carries a name and a string status and takes on IStatusCtrl.
 */
using DRADANOR.LibDomain.Interfaces;

namespace DRADANOR.LibManager.Interfaces {
  public interface ITermEnt {
    public interface RootSearch {
      string Code { get; set; }
    }
    public interface RootListen {
      string[] CodeList { get; set; }
    }
    public interface Root : IStatusCtrl {
      string Code { get; set; }
      string Name { get; set; }
      string Status { get; set; }
    }
  }
}
