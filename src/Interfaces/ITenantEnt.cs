/*
 * Tenant shapes keyed by the Environment string alone, the same input FuncGetTenant takes; Root
 * adds database, user, password and instance strings.
 */
namespace DRADANOR.LibManager.Interfaces {
  public interface ITenantEnt {
    public interface RootSearch {
      string Environment { get; set; }
    }
    public interface RootListen {
      string[] EnvironmentList { get; set; }
    }
    public interface Root {
      string Environment { get; set; }
      string Database { get; set; }
      string Username { get; set; }
      string Password { get; set; }
      string Instance { get; set; }
    }
  }
}
