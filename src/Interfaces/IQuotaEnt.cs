/*
 * Quota shapes: Root records one entry with URL, method, request and response text and three
 * counters. RootMonth and RootConfig carry the same three counters, one paired with a date and the
 * other with a QuotaType period.
 */
using System;
using System.Text.Json.Serialization;

namespace DRADANOR.LibManager.Interfaces {
  public interface IQuotaEnt {
    public interface RootSearch {
      string Code { get; set; }
      DateTime Date { get; set; }
    }
    public interface RootListen {
      string[] CodeList { get; set; }
      string[] GatewayList { get; set; }
      string[] SessionList { get; set; }
      string[] GroupList { get; set; }
      DateTime StartDate { get; set; }
      DateTime EndDate { get; set; }
    }
    public interface RootMonth {
      DateTime Date { get; set; }
      /// <summary>
      /// These int counters top out at 2,147,483,647, so SizeInByte can hold just under 2 GiB.
      /// </summary>
      int SizeInByte { get; set; }
      int QtdeRequest { get; set; }
      int QtdeRegister { get; set; }
    }
    public interface RootConfig {
      IQuotaEnt.QuotaType QuotaType { get; set; }
      int SizeInByte { get; set; }
      int QtdeRequest { get; set; }
      int QtdeRegister { get; set; }
    }
    /// <summary>
    /// Root is found by Code and Date together, as RootSearch shows.
    /// </summary>
    public interface Root {
      string Code { get; set; }
      DateTime Date { get; set; }
      string Gateway { get; set; }
      string Session { get; set; }
      string Group { get; set; }
      string Url { get; set; }
      string Method { get; set; }
      string Request { get; set; }
      string Response { get; set; }
      int SizeInByte { get; set; }
      int QtdeRequest { get; set; }
      int QtdeRegister { get; set; }
    }

    /// <summary>
    /// Serialized by name, so Monthly is written as "Monthly", and an unset value reads as
    /// NotInformed.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum QuotaType {
      NotInformed,
      Daily,
      Monthly,
      Yearly
    }
  }
}
