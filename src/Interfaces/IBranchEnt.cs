/*
 * Branch shapes nested in IBranchEnt: RootSearch names one branch by Code, RootListen holds six
 * string arrays that mirror six of Root's fields, and Root is the branch record, which also takes
 * on IStatusCtrl.
 */
using DRADANOR.LibDomain.Interfaces;

namespace DRADANOR.LibManager.Interfaces {
  public interface IBranchEnt {
    public interface RootSearch {
      string Code { get; set; }
    }
    public interface RootListen {
      string[] CodeList { get; set; }
      string[] DoctoList { get; set; }
      string[] GroupList { get; set; }
      string[] StatusList { get; set; }
      string[] CityList { get; set; }
      string[] StateList { get; set; }
    }
    public interface Root : IStatusCtrl {
      string Code { get; set; }
      string Name { get; set; }
      string Docto { get; set; }
      string Group { get; set; }
      /// <summary>
      /// Status is a string rather than an enum, unlike the status fields in IControlEnt and
      /// ILoggerEnt.
      /// </summary>
      string Status { get; set; }
      string Fantasy { get; set; }
      string Address { get; set; }
      string Number { get; set; }
      string Compl { get; set; }
      string Neigh { get; set; }
      string Cep { get; set; }
      string Email { get; set; }
      string Phone { get; set; }
      string City { get; set; }
      string State { get; set; }
      string Country { get; set; }
      string Hours { get; set; }
    }
  }
}
