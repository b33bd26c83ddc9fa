using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Models;
using DRADANOR.LibDomain.Types;
using DRADANOR.LibDomain.Utils;
using DRADANOR.LibManager.Delegates;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using System;
using System.Text.Json;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Issues, renews and creates access tokens. The lookups come from the caller through the
    /// With* calls; each token issued is kept in the Redis store with its session as JSON.
    /// </summary>
    public class TokenDomainService : ITokenDomainService
    {
        #region private
        private const string _messageClientInvalid = "Client/Secret invalid";
        private const string _messageRefreshInvalid = "refresh_token invalid";

        private readonly IUnitOfWorkGlobal _global;

        private FuncGetEnviron _funcGetEnviron;
        private FuncGetEnvironToken _funcGetEnvironToken;
        private FuncGetTenant _funcGetTenant;
        private FuncGetBranch _funcGetBranch;
        private FuncGetPerson _funcGetPerson;
        private FuncGetTerm _funcGetTerm;
        private FuncGetUser _funcGetUser;

        /// <summary>
        /// The context a token stands for, stored as the Value of each token record.
        /// </summary>
        private class Session
        {
            public string Environment { get; set; }
            public string Database { get; set; }
            public string User { get; set; }
            public string Priv { get; set; }
            public string Branch { get; set; }
            public string Terminal { get; set; }
            public DateTime Expire { get; set; }
            public int ExpiresIn { get; set; }
            /// <summary>
            /// The refresh token issued with the access, so that only it renews the session.
            /// </summary>
            public string Refresh { get; set; }
        }
        #endregion

        public TokenDomainService(IUnitOfWorkGlobal global)
        {
            _global = global;
        }

        #region data
        public ITokenDomainService WithEnvironData(FuncGetEnviron func) { _funcGetEnviron = func; return this; }
        public ITokenDomainService WithEnvironDataToken(FuncGetEnvironToken func) { _funcGetEnvironToken = func; return this; }
        public ITokenDomainService WithTenantData(FuncGetTenant func) { _funcGetTenant = func; return this; }
        public ITokenDomainService WithBranchData(FuncGetBranch func) { _funcGetBranch = func; return this; }
        public ITokenDomainService WithPersonData(FuncGetPerson func) { _funcGetPerson = func; return this; }
        public ITokenDomainService WithTermData(FuncGetTerm func) { _funcGetTerm = func; return this; }
        public ITokenDomainService WithUserData(FuncGetUser func) { _funcGetUser = func; return this; }
        #endregion

        #region methods
        /// <summary>
        /// Checks the request by its grant type (special, environ, token, else password) and issues
        /// an access for the session it names.
        /// </summary>
        public ITokenEnt.Access Genere(ITokenEnt.Genere request)
        {
            var grantType = request.GrantType.ToValueType<GrantType>();
            var session = new Session();
            var expiresIn = 0;

            if (request.IsSpecial())
            {
                request.ValidateSpecial();
                var user = _funcGetUser(request.UserName, null, null, true);
                user.Validate(request.PassWord.Base64Decode());
                session.User = user.Code;
                session.Priv = user.Priv;
            }
            else if (grantType.IsPasswordEnviron())
            {
                request.ValidateEnviron();
                var environ = GetEnviron(request.ClientId, request.ClientSecret);
                session.Environment = environ.Environment;
            }
            else if (grantType.IsPasswordToken())
            {
                request.ValidateToken();
                var environ = _funcGetEnvironToken(request.ClientId);
                CheckUtil.NotNull(environ, "environ", _messageClientInvalid);
                var token = environ.GetToken(request.ClientId);
                CheckUtil.NotNull(token, "token", _messageClientInvalid);
                token.Validate(request.ClientSecret);
                var user = _funcGetUser(null, request.UserEmail, request.UserGroup, false);
                CheckUtil.NotNull(user, "user", "User invalid");
                session.Environment = environ.Environment;
                session.User = user.Code;
                session.Priv = user.Priv;
                expiresIn = (int)(token.ExpireIn ?? 0);
            }
            else
            {
                request.Validate();
                var environ = GetEnviron(request.ClientId, request.ClientSecret);
                var tenant = _funcGetTenant(environ.Environment);
                var user = _funcGetUser(request.UserName, request.UserEmail, request.UserGroup, false);
                user.Validate(request.PassWord.Base64Decode());
                if (request.Branch.NotEmpty())
                    CheckUtil.NotNull(_funcGetBranch(request.Branch), nameof(request.Branch), "Branch invalid");
                if (request.Terminal.NotEmpty())
                    CheckUtil.NotNull(_funcGetTerm(request.Terminal), nameof(request.Terminal), "Terminal invalid");
                session.Environment = environ.Environment;
                session.Database = tenant?.GetDatabase();
                session.User = user.Code;
                session.Priv = user.Priv;
                session.Branch = request.Branch;
                session.Terminal = request.Terminal;
            }

            return GenereAccess(session, expiresIn);
        }

        /// <summary>
        /// Issues a new access, with the same lifetime, for the session of a stored refresh token
        /// and removes that refresh token; an access token is refused as a refresh token.
        /// </summary>
        public ITokenEnt.Access Renove(ITokenEnt.Renove request)
        {
            request.Validate();
            var stored = _global.Redis.Search(new RedisModel.RootSearch { Code = request.RefreshToken });
            CheckUtil.NotNull(stored, nameof(request.RefreshToken), _messageRefreshInvalid);

            var session = JsonSerializer.Deserialize<Session>(stored.Value);
            CheckUtil.That(session.Refresh != request.RefreshToken, nameof(request.RefreshToken), _messageRefreshInvalid);
            var access = GenereAccess(session, session.ExpiresIn);
            _global.Redis.Remove((RedisEnt.Root)stored);
            return access;
        }

        /// <summary>
        /// Issues an access for the context the request names; client credentials are checked
        /// unless the grant is special.
        /// </summary>
        public ITokenEnt.Access Create(ITokenEnt.Create request)
        {
            request.Validate();
            if (!request.IsSpecial())
                GetEnviron(request.ClientId, request.ClientSecret);

            var session = new Session
            {
                Environment = request.EnvironMent,
                Database = request.DataBase,
                User = request.UserName,
                Priv = request.UserPriv,
                Branch = request.Branch,
                Terminal = request.Terminal
            };
            return GenereAccess(session);
        }
        #endregion

        #region helpers
        /// <summary>
        /// The environ of the client, with its secret checked.
        /// </summary>
        private IEnvironEnt.Root GetEnviron(string clientId, string clientSecret)
        {
            var environ = _funcGetEnviron(clientId);
            CheckUtil.NotNull(environ, "environ", _messageClientInvalid);
            environ.Validate(clientSecret);
            return environ;
        }

        /// <summary>
        /// A new access for the session (expiry now + ExpiresIn seconds); the access token and the
        /// refresh token are both stored with the session.
        /// </summary>
        private ITokenEnt.Access GenereAccess(Session session, int expiresIn = 0)
        {
            var access = new TokenModel.Access
            {
                AccessToken = GuidExtensions.GetGuid(),
                ExpiresIn = expiresIn
            }.SetRefreshToken().SetTokenType().SetExpiresIn();

            session.Expire = DateTime.Now.AddSeconds(access.ExpiresIn);
            session.ExpiresIn = access.ExpiresIn;
            session.Refresh = access.RefreshToken;
            var value = JsonSerializer.Serialize(session);

            _global.Redis.AddOrUpdate(new RedisEnt.Root { Code = access.AccessToken, Value = value });
            _global.Redis.AddOrUpdate(new RedisEnt.Root { Code = access.RefreshToken, Value = value });
            return access;
        }
        #endregion
    }
}
