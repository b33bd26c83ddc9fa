/*
 * Database connection shapes; Root holds Type, Host, Port and Args as strings, so Port is not
 * numeric here.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface IDatabaseEnt {
    public interface RootSearch {
      string Code { get; set; }
    }
    public interface RootListen {
      string[] CodeList { get; set; }
      string[] TypeList { get; set; }
    }
    public interface Root {
      string Code { get; set; }
      string Type { get; set; }
      string Host { get; set; }
      string Port { get; set; }
      string Args { get; set; }
    }
  }
}
