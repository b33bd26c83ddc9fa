/*
 * Flat city record of five strings, with no separate search shape.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface ICityEnt {
    string Code { get; set; }
    string Name { get; set; }
    string State { get; set; }
    string Ddd { get; set; }
    string Cep { get; set; }
  }
}
