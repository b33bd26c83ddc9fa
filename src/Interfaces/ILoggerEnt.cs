/*
 * Log entry shapes with three enums, LoggerType, GroupType and StatusType, each written to JSON by
 * member name. RootSearch keys on type, group, date and code, while RootListen filters by lists
 * plus a StartDate and EndDate pair.
 */
using DRADANOR.LibDomain.Interfaces;
using System;
using System.Text.Json.Serialization;

namespace DRADANOR.LibManager.Interfaces {
  public interface ILoggerEnt {
    public interface RootSearch {
      ILoggerEnt.LoggerType Type { get; set; }
      /// <summary>
      /// This is a string here, while Root.Group and RootListen.GroupList use the GroupType enum.
      /// </summary>
      string Group { get; set; }
      DateTime Date { get; set; }
      string Code { get; set; }
    }
    public interface RootListen {
      ILoggerEnt.LoggerType[] TypeList { get; set; }
      string[] CodeList { get; set; }
      string[] GatewayList { get; set; }
      string[] SessionList { get; set; }
      ILoggerEnt.GroupType[] GroupList { get; set; }
      ILoggerEnt.StatusType[] StatusList { get; set; }
      DateTime StartDate { get; set; }
      DateTime EndDate { get; set; }
    }
    /// <summary>
    /// Root extends IBaseEnt.RootChange, unlike the IStatusCtrl base of the branch, person and term
    /// records.
    /// </summary>
    public interface Root : IBaseEnt.RootChange {
      ILoggerEnt.LoggerType Type { get; set; }
      ILoggerEnt.GroupType Group { get; set; }
      DateTime Date { get; set; }
      string Code { get; set; }
      string Detail { get; set; }
      string Option { get; set; }
      string Gateway { get; set; }
      string Session { get; set; }
      ILoggerEnt.StatusType Status { get; set; }
      string Message { get; set; }
      /// <summary>
      /// Unlike Date, this is nullable, so an entry can exist with no NotifDate set.
      /// </summary>
      DateTime? NotifDate { get; set; }
    }
    /// <summary>
    /// Serialized by name, so Logger is written as "Logger" rather than 2, and an unset value is
    /// None.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum LoggerType {
      None,
      Counter,
      Logger,
    }
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum GroupType {
      None,
      Invoice,
      Order,
      Person,
      PriceTable,
      Product,
      Prototype,
      LoteProd,
      Branch,
      Repres,
      Seller,
      Stock,
      Price,
      User,
      Credit,
      Image
    }
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum StatusType {
      None,
      Succ,
      Fail,
      Canc,
      Chck
    }
  }
}
