using DRADANOR.LibDomain.Interfaces;

namespace DRADANOR.LibDomain.Models
{
    /// <summary>
    /// Requests and response of the token service: issue, renew, create and the access issued.
    /// </summary>
    public class TokenModel
    {
        /// <summary>
        /// Request to issue a token; which fields are needed depends on GrantType.
        /// </summary>
        public class Genere : ITokenEnt.Genere
        {
            public string GrantType { get; set; }
            public string ExpireType { get; set; }
            public string ClientId { get; set; }
            public string ClientSecret { get; set; }
            public string UserName { get; set; }
            public string UserEmail { get; set; }
            public string UserGroup { get; set; }
            public string PassWord { get; set; }
            public string Branch { get; set; }
            public string Terminal { get; set; }
            public string ApiKey { get; set; }
        }

        /// <summary>
        /// Request to renew an access with its refresh token.
        /// </summary>
        public class Renove : ITokenEnt.Renove
        {
            public string RefreshToken { get; set; }
        }

        /// <summary>
        /// Request to create a token for a named context.
        /// </summary>
        public class Create : ITokenEnt.Create
        {
            public string GrantType { get; set; }
            public string ClientId { get; set; }
            public string ClientSecret { get; set; }
            public string Description { get; set; }
            public string EnvironMent { get; set; }
            public string DataBase { get; set; }
            public string UserName { get; set; }
            public string UserEmail { get; set; }
            public string PassWord { get; set; }
            public string UserPriv { get; set; }
            public string UserSts { get; set; }
            public string Branch { get; set; }
            public string Terminal { get; set; }
            public string Person { get; set; }
            public string Docto { get; set; }
            public string Group { get; set; }
            public string Super { get; set; }
            public string Repres { get; set; }
            public string Branches { get; set; }
            public string Depto { get; set; }
            public string Place { get; set; }
            public string ErpCode { get; set; }
            public string Tokens { get; set; }
        }

        /// <summary>
        /// The access issued: access token, type, refresh token and lifetime in seconds.
        /// </summary>
        public class Access : ITokenEnt.Access
        {
            public string AccessToken { get; set; }
            public string TokenType { get; set; }
            public string RefreshToken { get; set; }
            public int ExpiresIn { get; set; }
        }
    }
}
