/*
 * Flat state record; Country and Region are plain strings, not nested records.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface IStateEnt {
    string Code { get; set; }
    string Name { get; set; }
    string Initials { get; set; }
    string Country { get; set; }
    string Region { get; set; }
  }
}
