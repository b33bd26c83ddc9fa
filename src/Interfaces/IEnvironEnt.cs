/*
 * Environment shapes: RootSearch pairs ClientId with Environment, and Root carries client
 * credentials, dates and an array of Token entries.
 */
using DRADANOR.LibDomain.Interfaces;

namespace DRADANOR.LibManager.Interfaces {
  public interface IEnvironEnt {
    public interface RootSearch {
      string ClientId { get; set; }
      string Environment { get; set; }
    }
    public interface RootListen {
      string[] ClientIdList { get; set; }
      string[] EnvironmentList { get; set; }
      string[] TokenCodeList { get; set; }
    }
    public interface Token {
      string Code { get; set; }
      string Secret { get; set; }
      /// <summary>
      /// This is a nullable long, so an absent expiry stays null rather than reading as 0.
      /// </summary>
      long? ExpireIn { get; set; }
    }
    public interface Root : IStatusCtrl {
      string ClientId { get; set; }
      string ClientSecret { get; set; }
      string Description { get; set; }
      string Environment { get; set; }
      string Status { get; set; }
      /// <summary>
      /// StartDate and EndDate are strings here, not DateTime as in IControlEnt.Root.
      /// </summary>
      string StartDate { get; set; }
      string EndDate { get; set; }
      string Hash { get; set; }
      IEnvironEnt.Token[] Tokens { get; set; }
    }
  }
}
