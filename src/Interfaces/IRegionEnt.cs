/*
 * Flat region record with just two strings, Code and Name.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface IRegionEnt {
    string Code { get; set; }
    string Name { get; set; }
  }
}
