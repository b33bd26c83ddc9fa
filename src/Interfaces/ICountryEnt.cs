/*
 * Flat country record of three strings: Code, Name and Initials.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface ICountryEnt {
    string Code { get; set; }
    string Name { get; set; }
    string Initials { get; set; }
  }
}
