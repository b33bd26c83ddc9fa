/*
 * Groups four token shapes as nested interfaces, used as ITokenEnt.Genere, ITokenEnt.Renove,
 * ITokenEnt.Create and ITokenEnt.Access. The first three hold only strings, and Access is the only
 * one that also carries a number.
 */
namespace DRADANOR.LibDomain.Interfaces {
  public interface ITokenEnt {
    public interface Genere {
      string GrantType { get; set; }
      string ExpireType { get; set; }
      string ClientId { get; set; }
      string ClientSecret { get; set; }
      string UserName { get; set; }
      string UserEmail { get; set; }
      string UserGroup { get; set; }
      string PassWord { get; set; }
      string Branch { get; set; }
      string Terminal { get; set; }
      string ApiKey { get; set; }
    }
    /// <summary>
    /// Renove holds the refresh token alone and repeats nothing from Genere.
    /// </summary>
    public interface Renove {
      string RefreshToken { get; set; }
    }
    public interface Create {
      string GrantType { get; set; }
      string ClientId { get; set; }
      string ClientSecret { get; set; }
      string Description { get; set; }
      string EnvironMent { get; set; }
      string DataBase { get; set; }
      string UserName { get; set; }
      string UserEmail { get; set; }
      string PassWord { get; set; }
      string UserPriv { get; set; }
      string UserSts { get; set; }
      string Branch { get; set; }
      string Terminal { get; set; }
      string Person { get; set; }
      string Docto { get; set; }
      string Group { get; set; }
      string Super { get; set; }
      string Repres { get; set; }
      string Branches { get; set; }
      string Depto { get; set; }
      string Place { get; set; }
      string ErpCode { get; set; }
      /// <summary>
      /// A single string here, whereas IEnvironEnt.Root.Tokens is an array of IEnvironEnt.Token.
      /// </summary>
      string Tokens { get; set; }
    }
    public interface Access {
      string AccessToken { get; set; }
      string TokenType { get; set; }
      string RefreshToken { get; set; }
      /// <summary>
      /// This is a non-nullable int, so an unset value reads as 0; IEnvironEnt.Token.ExpireIn is a
      /// nullable long instead.
      /// </summary>
      int ExpiresIn { get; set; }
    }
  }
}
