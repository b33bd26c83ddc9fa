/*
 * Backup shapes: RootSearch names a backup by Entity, Key and Date together, all three strings,
 * and RootListen holds one list for each of them.
 */
using DRADANOR.LibDomain.Interfaces;

namespace DRADANOR.LibManager.Interfaces {
  public interface IBackupEnt {
    public interface RootSearch {
      string Entity { get; set; }
      string Key { get; set; }
      string Date { get; set; }
    }
    public interface RootListen {
      string[] EntityList { get; set; }
      string[] KeyList { get; set; }
      string[] DateList { get; set; }
    }
    public interface Root : IStatusCtrl {
      string Entity { get; set; }
      string Key { get; set; }
      string Date { get; set; }
      string Content { get; set; }
      string Hash { get; set; }
    }
  }
}
