/*
 * Flat record of eight string fields with no nested search or list shapes, unlike IBranchEnt.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface ICepEnt {
    string Cep { get; set; }
    string Street { get; set; }
    string Complement { get; set; }
    string Neighborhood { get; set; }
    string City { get; set; }
    string State { get; set; }
    string Ibge { get; set; }
    string Ddd { get; set; }
  }
}
