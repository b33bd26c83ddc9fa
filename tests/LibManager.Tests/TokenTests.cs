/*
 * Drives the token service end to end over a fresh store. Seed writes an environ with one token, a
 * tenant, a branch, a terminal and a user, then binds the service's lookups to searches on those
 * services and units of work. Each test asks for access through Genere, Renove or Create and reads
 * the stored session back from the global Redis repository, keyed by the token. Values flattens a
 * session into its property values, so the tests check what a session holds without depending on
 * its property names. Failures are checked through the DomainException's Message or Name.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Models;
using DRADANOR.LibDomain.Utils;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using Xunit;

namespace DRADANOR.LibManager.Tests
{
    /// <summary>
    /// TokenDomainService as a host joins it: the lookups bound to the real domain services and
    /// units of work over the file store, each grant of Genere, Renove and Create, and the sessions
    /// kept in the global unit of work's Redis store.
    /// </summary>
    public class TokenTests
    {
        /// <summary>
        /// Builds a wrong password in the same Base64 form the requests carry; the right one is
        /// user.Pass itself.
        /// </summary>
        private static string B64(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        /// <summary>
        /// The default environ (with one token), its tenant, a branch, a terminal and the default
        /// user in both the data and the login store; the token service with its lookups bound.
        /// </summary>
        private static (ITokenDomainService tokens, IUnitOfWorkGlobal global, IEnvironEnt.Root environ, IUserEnt.Root user) Seed()
        {
            var provider = TestStore.New();
            var environs = provider.Get<IEnvironDomainService>();
            var tenants = provider.Get<ITenantDomainService>();
            var branches = provider.Get<IBranchDomainService>();
            var terms = provider.Get<ITermDomainService>();
            var login = provider.Get<IUnitOfWorkLogin>();
            var data = provider.Get<IUnitOfWorkData>();

            // The token's ExpireIn of 900 is the lifetime the token grant and its renewal are
            // expected to report.
            var environ = new EnvironModel.Root
            {
                Tokens = new List<EnvironModel.Token> { new() { Code = "tok-1", Secret = "tok-secret", ExpireIn = 900 } }
            }.SetDefault();
            environs.UpSert(environ);
            tenants.UpSert(new TenantModel.Root().SetDefault());
            branches.UpSert(new BranchModel.Root { Code = "01", Name = "Main" });
            terms.UpSert(new TermModel.Root().SetDefault());
            // The user lookup below searches the login store when its special flag is set and the
            // data store otherwise, so both stores hold the same user.
            var user = new UserModel.Root().SetDefault();
            provider.Get<IUserDomainService>().UpSert(user);
            provider.Get<IUserEspDomainService>().UpSert(user);

            // The grants below depend on these lookups to find the client, tenant, branch,
            // terminal and user.
            var tokens = provider.Get<ITokenDomainService>()
                .WithEnvironData(id => environs.Search(new EnvironModel.RootSearch { ClientId = id }))
                .WithEnvironDataToken(code => login.Environ.Listen(new EnvironModel.Filter { TokenCodeList = new[] { code } }).FirstOrDefault())
                .WithTenantData(env => tenants.Search(new TenantModel.RootSearch { Environment = env }))
                .WithBranchData(code => branches.Search(new BranchModel.RootSearch { Code = code }))
                .WithTermData(code => terms.Search(new TermModel.RootSearch { Code = code }))
                .WithUserData((code, email, group, special) =>
                {
                    // One search carries code, email and group together, so the same lookup serves
                    // the grants that send a user name and the one that sends only an email.
                    var search = SearchUserModel.Root.New().WithCode(code).WithEmail(email).WithGroup(group);
                    return special ? login.User.SearchAny(search) : data.User.SearchAny(search);
                });
            return (tokens, provider.Get<IUnitOfWorkGlobal>(), environ, user);
        }

        private static TokenModel.Genere Password(IEnvironEnt.Root environ, IUserEnt.Root user, Action<TokenModel.Genere> change = null)
        {
            // A valid password request for the seeded data: the environ's own client id and
            // secret, the user's code and stored password, branch 01 and terminal T01. change
            // alters a single field for each failure case.
            var request = new TokenModel.Genere
            {
                GrantType = "password", ClientId = environ.ClientId, ClientSecret = environ.ClientSecret,
                UserName = user.Code, PassWord = user.Pass, Branch = "01", Terminal = "T01"
            };
            change?.Invoke(request);
            return request;
        }

        /// <summary>
        /// Gives null when no session is stored under the token.
        /// </summary>
        private static string Session(IUnitOfWorkGlobal global, string token) =>
            global.Redis.Search(new RedisModel.RootSearch { Code = token })?.Value;

        /// <summary>
        /// The values of a stored session, whatever its property names.
        /// </summary>
        private static string[] Values(IUnitOfWorkGlobal global, string token) =>
            JsonDocument.Parse(Session(global, token)).RootElement.EnumerateObject().Select(p => p.Value.ToString()).ToArray();

        [Fact]
        public void PasswordGrant_GivesBearerAccessWithRefreshTokenAndStoresSession()
        {
            var (tokens, global, environ, user) = Seed();

            var access = tokens.Genere(Password(environ, user));

            Assert.Equal("Bearer", access.TokenType);
            Assert.False(string.IsNullOrEmpty(access.AccessToken));
            Assert.False(string.IsNullOrEmpty(access.RefreshToken));
            Assert.NotEqual(access.AccessToken, access.RefreshToken);
            // The password grant reports the default lifetime TokenUtil.ExpireIn, unlike the token
            // grant, which takes its lifetime from the environ token.
            Assert.Equal(TokenUtil.ExpireIn, access.ExpiresIn);
            var session = Values(global, access.AccessToken);
            // The session values include dev and db_dev from the tenant, admin, and the requested
            // branch and terminal.
            foreach (var part in new[] { "dev", "db_dev", "admin", "01", "T01" })
                Assert.Contains(part, session);
            // The refresh token is stored with the same session values as the access token.
            Assert.Equal(session, Values(global, access.RefreshToken));
        }

        [Fact]
        public void PasswordGrant_ReportsWrongClientSecretPasswordAndUnknownBranch()
        {
            var (tokens, _, environ, user) = Seed();

            var ex = Assert.Throws<DomainException>(() => tokens.Genere(Password(environ, user, r => r.ClientSecret = "wrong")));
            Assert.Equal("Client/Secret invalid", ex.Message);
            // An unknown client gets the same message as a wrong secret, and an unknown user the
            // same message as a wrong password.
            ex = Assert.Throws<DomainException>(() => tokens.Genere(Password(environ, user, r => r.ClientId = "nobody")));
            Assert.Equal("Client/Secret invalid", ex.Message);
            ex = Assert.Throws<DomainException>(() => tokens.Genere(Password(environ, user, r => r.PassWord = B64("wrong"))));
            Assert.Equal("User/Pass invalid", ex.Message);
            ex = Assert.Throws<DomainException>(() => tokens.Genere(Password(environ, user, r => r.UserName = "nobody")));
            Assert.Equal("User/Pass invalid", ex.Message);
            // An unknown branch or terminal is reported through Name instead of Message.
            ex = Assert.Throws<DomainException>(() => tokens.Genere(Password(environ, user, r => r.Branch = "99")));
            Assert.Equal("Branch", ex.Name);
            ex = Assert.Throws<DomainException>(() => tokens.Genere(Password(environ, user, r => r.Terminal = "T99")));
            Assert.Equal("Terminal", ex.Name);
        }

        [Fact]
        public void TokenGrant_TakesLifetimeFromTheEnvironToken()
        {
            var (tokens, global, _, user) = Seed();
            TokenModel.Genere Request(string secret) =>
                new() { GrantType = "token", ClientId = "tok-1", ClientSecret = secret, UserEmail = user.Email };

            var access = tokens.Genere(Request("tok-secret"));

            Assert.Equal(900, access.ExpiresIn);
            Assert.Equal("Bearer", access.TokenType);
            Assert.Contains("admin", Values(global, access.AccessToken));
            var ex = Assert.Throws<DomainException>(() => tokens.Genere(Request("wrong")));
            Assert.Equal("Client/Secret invalid", ex.Message);
        }

        [Fact]
        public void SpecialAndEnvironGrants_IssueAccessWithoutClientOrUser()
        {
            var (tokens, global, environ, user) = Seed();
            // One key, built with GetChave from a new GUID and app, serves both grants; nothing
            // here stores it beforehand.
            var key = GuidExtensions.GetGuid().GetChave("app");

            // The special grant sends no client id or secret, only the user, the password and the
            // key.
            var special = tokens.Genere(new TokenModel.Genere { GrantType = "special", UserName = user.Code, PassWord = user.Pass, ApiKey = key });
            Assert.Equal(TokenUtil.ExpireIn, special.ExpiresIn);
            Assert.Contains("admin", Values(global, special.AccessToken));
            var ex = Assert.Throws<DomainException>(() => tokens.Genere(new TokenModel.Genere { GrantType = "special", UserName = user.Code, PassWord = B64("wrong"), ApiKey = key }));
            Assert.Equal("User/Pass invalid", ex.Message);

            // The environ grant sends no user, yet its session still carries dev.
            var byEnviron = tokens.Genere(new TokenModel.Genere { GrantType = "environ", ClientId = environ.ClientId, ClientSecret = environ.ClientSecret, ApiKey = key });
            Assert.Contains("dev", Values(global, byEnviron.AccessToken));
            ex = Assert.Throws<DomainException>(() => tokens.Genere(new TokenModel.Genere { GrantType = "environ", ClientId = environ.ClientId, ClientSecret = "wrong", ApiKey = key }));
            Assert.Equal("Client/Secret invalid", ex.Message);
        }

        [Fact]
        public void Renove_GivesNewAccessAndRetiresTheUsedRefreshToken()
        {
            var (tokens, global, environ, user) = Seed();
            var first = tokens.Genere(Password(environ, user));

            var renewed = tokens.Renove(new TokenModel.Renove { RefreshToken = first.RefreshToken });

            Assert.NotEqual(first.AccessToken, renewed.AccessToken);
            Assert.NotEqual(first.RefreshToken, renewed.RefreshToken);
            Assert.Contains("admin", Values(global, renewed.AccessToken));
            // The session of the used refresh token is removed, so using that token again fails.
            Assert.Null(Session(global, first.RefreshToken));
            var ex = Assert.Throws<DomainException>(() => tokens.Renove(new TokenModel.Renove { RefreshToken = first.RefreshToken }));
            Assert.Equal("refresh_token invalid", ex.Message);
            // The new refresh token works in its turn.
            Assert.NotNull(tokens.Renove(new TokenModel.Renove { RefreshToken = renewed.RefreshToken }).AccessToken);

            // An access token is no refresh token; a renewal keeps the lifetime of the access.
            ex = Assert.Throws<DomainException>(() => tokens.Renove(new TokenModel.Renove { RefreshToken = renewed.AccessToken }));
            Assert.Equal("refresh_token invalid", ex.Message);
            var byToken = tokens.Genere(new TokenModel.Genere { GrantType = "token", ClientId = "tok-1", ClientSecret = "tok-secret", UserEmail = user.Email });
            // Renewing a token-grant refresh gives 900, the environ token's lifetime, not the
            // default.
            Assert.Equal(900, tokens.Renove(new TokenModel.Renove { RefreshToken = byToken.RefreshToken }).ExpiresIn);
        }

        [Fact]
        public void Create_GivesAccessForTheNamedContextAndReportsEmptyBranch()
        {
            var (tokens, global, environ, user) = Seed();
            // A valid Create request naming its own environment, database, user, privilege, branch
            // and terminal. Apart from the environ and its dev environment, none of these were
            // seeded.
            TokenModel.Create Request(Action<TokenModel.Create> change = null)
            {
                var request = new TokenModel.Create
                {
                    GrantType = "password", ClientId = environ.ClientId, ClientSecret = environ.ClientSecret,
                    EnvironMent = "dev", DataBase = "db_ctx", UserName = "ctx-user", PassWord = user.Pass,
                    UserPriv = "Master", Branch = "07", Terminal = "T07"
                };
                change?.Invoke(request);
                return request;
            }

            var access = tokens.Create(Request());

            Assert.Equal("Bearer", access.TokenType);
            Assert.Equal(TokenUtil.ExpireIn, access.ExpiresIn);
            // The session takes the database, user, branch and terminal from the request itself,
            // not from seeded records.
            foreach (var part in new[] { "db_ctx", "ctx-user", "07", "T07" })
                Assert.Contains(part, Values(global, access.AccessToken));
            // Branch 07 was never seeded and still passed, but an empty branch fails with Name set
            // to Branch.
            var ex = Assert.Throws<DomainException>(() => tokens.Create(Request(r => r.Branch = "")));
            Assert.Equal("Branch", ex.Name);
            ex = Assert.Throws<DomainException>(() => tokens.Create(Request(r => r.ClientSecret = "wrong")));
            Assert.Equal("Client/Secret invalid", ex.Message);
        }
    }
}
