/*
 * Key-value shapes: Root pairs a string Code with a string Value and is found by Code.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface IRedisEnt {
    public interface RootSearch {
      string Code { get; set; }
    }
    public interface RootListen {
      string[] CodeList { get; set; }
    }
    public interface Root {
      string Code { get; set; }
      string Value { get; set; }
    }
  }
}
