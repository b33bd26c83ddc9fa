/*
 * Extension methods for environment records: loading defaults from configuration, validating each
 * request shape, encrypting and decrypting the client secret, building queries and finding tokens.
 * The cipher key comes from ClientId alone. ClientId must therefore be set, and stay the same,
 * between encrypting ClientSecret and decrypting or checking it. The list and search requests
 * become AND-combined Where clauses. Key lookups use the ClientId and Environment pair.
 */
using DRADANOR.LibDomain.Exts;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Models;
using System.Linq;
using DRADANOR.LibDomain.Types;
using DRADANOR.LibDomain.Utils;
using Microsoft.Extensions.Configuration;

namespace DRADANOR.LibManager.Interfaces
{

    public static class IEnvironExtensions
    {

        #region Load


        /// <summary>
        /// Builds the configuration on every call and overwrites the passed object's fields with
        /// the environ:* settings. An absent key sets its property to null, because the
        /// IConfiguration indexer returns null for missing keys. The same instance is returned so
        /// that calls can be chained.
        /// </summary>
        public static IEnvironEnt.Root SetDefault(this IEnvironEnt.Root environ)
        {
            IConfiguration conf = ConfigFile.Build().GetConfigBuild();

            environ.ClientId = conf["environ:clientid"];
            environ.ClientSecret = conf["environ:clientsecret"];

            environ.Description = conf["environ:description"];
            environ.Environment = conf["environ:environment"];
            environ.Status = conf["environ:status"];
            environ.StartDate = conf["environ:startdate"];
            environ.EndDate = conf["environ:enddate"];
            environ.Hash = conf["environ:hash"];

            return environ;
        }

        #endregion

        #region Validate

        /// <summary>
        /// Only non-null is required, because every list filter on a listen request is optional.
        /// </summary>
        public static void Validate(this IEnvironEnt.RootListen environ) {
            CheckUtil.NotNull(environ, "environ");
        }

        public static void Validate(this IEnvironEnt.RootSearch environ)
        {
            CheckUtil.NotNull(environ, "environ");
            CheckUtil.NotEmpty(environ.ClientId, nameof(IEnvironEnt.RootSearch.ClientId));
        }

        /// <summary>
        /// Checks only the two fields that SetQueryKey matches on, so a record can be looked up
        /// without its secret or dates.
        /// </summary>
        public static void ValidateKey(this IEnvironEnt.Root environ)
        {
            CheckUtil.NotNull(environ, "environ");
            CheckUtil.NotEmpty(environ.ClientId, nameof(IEnvironEnt.Root.ClientId));

            CheckUtil.NotEmpty(environ.Environment, nameof(IEnvironEnt.Root.Environment));
        }

        /// <summary>
        /// Full validation requires ClientId, ClientSecret, Environment, StartDate and EndDate.
        /// Description, Status and Hash are not checked.
        /// </summary>
        public static void Validate(this IEnvironEnt.Root environ)
        {
            CheckUtil.NotNull(environ, "environ");

            CheckUtil.NotEmpty(environ.ClientId, nameof(IEnvironEnt.Root.ClientId));
            CheckUtil.NotEmpty(environ.ClientSecret, nameof(IEnvironEnt.Root.ClientSecret));
            CheckUtil.NotEmpty(environ.Environment, nameof(IEnvironEnt.Root.Environment));
            CheckUtil.NotEmpty(environ.StartDate, nameof(IEnvironEnt.Root.StartDate));
            CheckUtil.NotEmpty(environ.EndDate, nameof(IEnvironEnt.Root.EndDate));
        }

        public static void Validate(this IEnvironEnt.Root environ, string secret)
        {
            // Encrypts the given plain secret with this record's key and compares the result with
            // the stored ClientSecret. A match is possible only if ClientSecret already holds
            // CipherPass output made under the same ClientId, and only if encryption gives the
            // same output for the same input. ClientSecret must not be null.
            CheckUtil.That(!environ.ClientSecret.Equals(environ.CipherPass(secret)), "environ", "Client/Secret invalid");
        }

        public static void Validate(this IEnvironEnt.Token token, string secret)
        {
            // Unlike the root overload, this compares the token's stored Secret with the given
            // value directly, with no encryption.
            CheckUtil.That(!token.Secret.Equals(secret), "token", "Client/Secret invalid");
        }

        #endregion

        #region Cipher
        public static string KeyCipher(this IEnvironEnt.Root environ)
        { 
            // The key depends only on ClientId and the length argument 32. Secrets encrypted under
            // one ClientId therefore decrypt only under that same ClientId.
            return CipherKEY.CreateKeyBase64(environ.ClientId, 32);
        }

        public static string CipherPass(this IEnvironEnt.Root environ, string secret)
        {
            return CipherAES.EncryptAES(secret, environ.KeyCipher());
        }

        /// <summary>
        /// Replaces ClientSecret with its encrypted form in place. A second call would encrypt the
        /// already encrypted value, so each call must be paired with exactly one DecipherPass.
        /// </summary>
        public static void CipherPass(this IEnvironEnt.Root environ)
        {
            environ.ClientSecret = environ.CipherPass(environ.ClientSecret);
        }


        public static string DecipherPass(this IEnvironEnt.Root environ, string secret)
        {
            return CipherAES.DecryptAES(secret, environ.KeyCipher());
        }

        /// <summary>
        /// Restores the plain ClientSecret in place. It must be called only on a value produced by
        /// CipherPass with the same ClientId.
        /// </summary>
        public static void DecipherPass(this IEnvironEnt.Root environ)
        { 
            environ.ClientSecret = environ.DecipherPass(environ.ClientSecret);
        }

        #endregion

        #region QUERY

        /// <summary>
        /// Each non-empty list adds a membership filter, and the filters are combined with AND. The
        /// token filter keeps roots that have at least one token whose Code appears in
        /// TokenCodeList.
        /// </summary>
        public static IQueryable<IEnvironEnt.Root> SetQueryAll(this IQueryable<IEnvironEnt.Root> query, IEnvironEnt.RootListen request)
        {

            if (request.ClientIdList.NotEmpty())
                query = query.Where(x => request.ClientIdList.Contains(x.ClientId));

            if (request.EnvironmentList.NotEmpty())
                query = query.Where(x => request.EnvironmentList.Contains(x.Environment));

            if (request.TokenCodeList.NotEmpty())
                query = query.Where(x => x.Tokens.Any(a => request.TokenCodeList.Contains(a.Code)));

            return query;
        }

        /// <summary>
        /// Search uses exact equality on ClientId and Environment. An empty field leaves that
        /// dimension unfiltered.
        /// </summary>
        public static IQueryable<IEnvironEnt.Root> SetQueryAll(this IQueryable<IEnvironEnt.Root> query, IEnvironEnt.RootSearch request)
        {

            if (request.ClientId.NotEmpty())
                query = query.Where(x => x.ClientId.Equals(request.ClientId));

            if (request.Environment.NotEmpty())
                query = query.Where(x => x.Environment.Equals(request.Environment));
 
            return query;
        }

        public static IQueryable<IEnvironEnt.Root> SetQueryKey(this IQueryable<IEnvironEnt.Root> query, IEnvironEnt.Root request)
        {
            // The key is the pair of ClientId and Environment, so one client can have a separate
            // record per environment.
            return query.Where(x => x.ClientId.Equals(request.ClientId) && x.Environment.Equals(request.Environment)); 
        }

        public static bool IsFilterExpr(this IEnvironEnt.Root query, IExprFilter filter)
        {
            // An expression matches if it appears in ClientId, Description or Environment. Any
            // single matching expression is enough.
            return filter.exprList.Any(a => query.ClientId.IsContainsAct(a) 
                                    | query.Description.IsContainsAct(a) 
                                    | query.Environment.IsContainsAct(a));
        }
        #endregion

        public static IEnvironEnt.Token GetToken(this IEnvironEnt.Root root, string tokenCode) {
            // Returns null when Tokens is null or no token has the code. If codes are duplicated,
            // the first match wins. The == comparison is ordinal and case-sensitive.
            return root.Tokens?.FirstOrDefault(x => x.Code == tokenCode); 
        }
    }
}
