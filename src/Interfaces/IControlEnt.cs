/*
 * Control shapes keyed by four strings together, Environ, Gateway, Group and Cron, as RootSearch
 * shows. RootListen adds a status filter, and Root adds name, status, message and three
 * timestamps.
 */
using System;
using System.Text.Json.Serialization;

namespace DRADANOR.LibManager.Interfaces {
  public interface IControlEnt {
    public interface RootSearch {
      string Environ { get; set; }
      string Gateway { get; set; }
      string Group { get; set; }
      string Cron { get; set; }
    }
    public interface RootListen {
      string[] EnvironList { get; set; }
      string[] GatewayList { get; set; }
      string[] GroupList { get; set; }
      string[] CronList { get; set; }
      IControlStatusType[] StatusList { get; set; }
    }
    public interface Root {
      string Environ { get; set; }
      string Gateway { get; set; }
      string Group { get; set; }
      string Cron { get; set; }
      string Name { get; set; }
      string Erp { get; set; }
      string Plat { get; set; }
      IControlStatusType Status { get; set; }
      string Message { get; set; }
      /// <summary>
      /// These are non-nullable DateTime, so an unset LastUpdate, StartDate or EndDate reads as
      /// DateTime.MinValue.
      /// </summary>
      DateTime LastUpdate { get; set; }
      DateTime StartDate { get; set; }
      DateTime EndDate { get; set; }
    }
  }

  /// <summary>
  /// Serialized by name, so Proc is written as "Proc" rather than 3, and
  /// default(IControlStatusType) is None.
  /// </summary>
  [JsonConverter(typeof(JsonStringEnumConverter))]
  public enum IControlStatusType {
    None,
    Wait,
    Exec,
    Proc,
    Fail
  }
}
