/*
 * Parameter shapes: each Root is a Code, a Name and a Value, all strings, and is found by Code.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface IParamEnt {
    public interface RootSearch {
      string Code { get; set; }
    }
    public interface RootListen {
      string[] CodeList { get; set; }
    }
    public interface Root {
      string Code { get; set; }
      string Name { get; set; }
      string Value { get; set; }
    }
  }
}
