/*
 * Session record with a status and two timestamps.
 */
using System;

namespace DRADANOR.LibManager.Interfaces {
  public interface ISessionEnt {
    public interface Root {
      string Code { get; set; }
      string Environ { get; set; }
      string User { get; set; }
      string Gateway { get; set; }
      string Group { get; set; }
      string Crontab { get; set; }
      ISessionEntStatus Status { get; set; }
      DateTime CreateDate { get; set; }
      DateTime LastUpdate { get; set; }
    }
  }

  /// <summary>
  /// This enum has no JsonConverter, so System.Text.Json writes it as a number by default, with
  /// Open as 0 and Close as 1.
  /// </summary>
  public enum ISessionEntStatus {
    Open,
    Close
  }
}
