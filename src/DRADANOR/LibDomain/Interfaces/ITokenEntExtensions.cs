/*
 * Extension methods over the token models nested in ITokenEnt. Genere requests are checked against
 * one of four grant-type tests (IsPassword, IsPasswordSpecial, IsPasswordEnviron,
 * IsPasswordToken), and each test has its own set of required fields. Access results get default
 * values filled in, and Renove and Create models get required-field checks. Each Genere validator
 * parses GrantType with ToValueType<GrantType> and passes the negated grant-type test to
 * CheckUtil.That before looking at any field. The Set methods change and return the same Access
 * instance, so calls can be chained.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Types;
using DRADANOR.LibDomain.Utils;

namespace DRADANOR.LibDomain.Interfaces
{
    public static class ITokenEntExtensions
    {
        #region private
        /// <summary>
        /// Messages passed to CheckUtil.That. The grant_type message is shared by all four Genere
        /// validators, and the api_key message by ValidateSpecial and ValidateEnviron.
        /// </summary>
        private const string _messageGrantTypeInvalid = "grant_type invalid";
        private const string _messageApiKeyInvalid = "api_key invalid";
        #endregion //private

        #region methods
        /// <summary>
        /// Returns the IsPasswordSpecial result for the parsed grant type; unlike the validators,
        /// it makes no CheckUtil.NotNull call on model.
        /// </summary>
        public static bool IsSpecial(this ITokenEnt.Genere model)
        {
            var grantType = model.GrantType.ToValueType<GrantType>();
            var isSpecial = grantType.IsPasswordSpecial();
            return isSpecial;
        }
        /// <summary>
        /// Field rules for the IsPassword grant: client id, client secret and password are
        /// required, and a user name only when no UserEmail is given.
        /// </summary>
        public static void Validate(this ITokenEnt.Genere model)
        {
            CheckUtil.NotNull(model, nameof(model));
            var grantType = model.GrantType.ToValueType<GrantType>();

            var isPassword = grantType.IsPassword();
            CheckUtil.That(!isPassword, nameof(model), _messageGrantTypeInvalid);

            CheckUtil.NotEmpty(model.ClientId, nameof(model.ClientId));
            CheckUtil.NotEmpty(model.ClientSecret, nameof(model.ClientSecret));

            // The UserName check runs only when UserEmail is empty, so a request that carries an
            // email skips the user-name check.
            if (model.UserEmail.IsEmpty())
            CheckUtil.NotEmpty(model.UserName, nameof(model.UserName));

            CheckUtil.NotEmpty(model.PassWord, nameof(model.PassWord));
        }
        /// <summary>
        /// The special grant needs user name, password and api key but no client id or secret.
        /// After the NotEmpty check on the key, the ApiKeyUtil.Valide result is negated into
        /// CheckUtil.That with the api_key message.
        /// </summary>
        public static void ValidateSpecial(this ITokenEnt.Genere model)
        {
            CheckUtil.NotNull(model, nameof(model));
            var grantType = model.GrantType.ToValueType<GrantType>();

            var isPasswordSpecial = grantType.IsPasswordSpecial();
            CheckUtil.That(!isPasswordSpecial, nameof(model), _messageGrantTypeInvalid);

            CheckUtil.NotEmpty(model.UserName, nameof(model.UserName));
            CheckUtil.NotEmpty(model.PassWord, nameof(model.PassWord));
            CheckUtil.NotEmpty(model.ApiKey, nameof(model.ApiKey));

            var isValid = ApiKeyUtil.Valide(model.ApiKey);
            CheckUtil.That(!isValid, nameof(model.ApiKey), _messageApiKeyInvalid);
        }
        /// <summary>
        /// The environ grant swaps the user credentials for client id, client secret and api key,
        /// with the same ApiKeyUtil.Valide step as ValidateSpecial.
        /// </summary>
        public static void ValidateEnviron(this ITokenEnt.Genere model)
        {
            CheckUtil.NotNull(model, nameof(model));
            var grantType = model.GrantType.ToValueType<GrantType>();

            var isPasswordEnviron = grantType.IsPasswordEnviron();
            CheckUtil.That(!isPasswordEnviron, nameof(model), _messageGrantTypeInvalid);

            CheckUtil.NotEmpty(model.ClientId, nameof(model.ClientId));
            CheckUtil.NotEmpty(model.ClientSecret, nameof(model.ClientSecret));
            CheckUtil.NotEmpty(model.ApiKey, nameof(model.ApiKey));

            var isValid = ApiKeyUtil.Valide(model.ApiKey);
            CheckUtil.That(!isValid, nameof(model.ApiKey), _messageApiKeyInvalid);
        }
        /// <summary>
        /// The token grant needs only client id and UserEmail; no secret, password or api key is
        /// checked.
        /// </summary>
        public static void ValidateToken(this ITokenEnt.Genere model)
        {
            CheckUtil.NotNull(model, nameof(model));
            var grantType = model.GrantType.ToValueType<GrantType>();

            var isPasswordToken = grantType.IsPasswordToken();
            CheckUtil.That(!isPasswordToken, nameof(model), _messageGrantTypeInvalid);

            CheckUtil.NotEmpty(model.ClientId, nameof(model.ClientId));
            CheckUtil.NotEmpty(model.UserEmail, nameof(model.UserEmail));
        }
        /// <summary>
        /// Always overwrites RefreshToken with a new value from GuidExtensions.GetGuid, even when
        /// one is already set.
        /// </summary>
        public static ITokenEnt.Access SetRefreshToken(this ITokenEnt.Access model)
        {
            var refreshToken = GuidExtensions.GetGuid();
            model.RefreshToken = refreshToken;
            return model;
        }
        public static ITokenEnt.Access SetTokenType(this ITokenEnt.Access model)
        {
            // Sets the type only when it is empty, so a type the caller set is kept; an empty
            // TokenType becomes "Bearer".
            if (model.TokenType.IsEmpty()) model.TokenType = "Bearer";
            return model;
        }
        public static ITokenEnt.Access SetExpiresIn(this ITokenEnt.Access model)
        {
            // Zero or negative counts as unset: ExpiresIn 0 or -5 becomes TokenUtil.ExpireIn,
            // while 3600 stays 3600.
            if (model.ExpiresIn <= 0) model.ExpiresIn = TokenUtil.ExpireIn;
            return model;
        }
        /// <summary>
        /// Renewal input needs only a non-empty RefreshToken; no lookup or comparison of the token
        /// happens here.
        /// </summary>
        public static void Validate(this ITokenEnt.Renove tokenRenoveEnt)
        {
            CheckUtil.NotNull(tokenRenoveEnt, nameof(tokenRenoveEnt));
            CheckUtil.NotEmpty(tokenRenoveEnt.RefreshToken, nameof(tokenRenoveEnt.RefreshToken));
        }
        /// <summary>
        /// Same grant-type test as the Genere overload, read from Create.GrantType.
        /// </summary>
        public static bool IsSpecial(this ITokenEnt.Create model)
        {
            var grantType = model.GrantType.ToValueType<GrantType>();
            var isSpecial = grantType.IsPasswordSpecial();
            return isSpecial;
        }
        /// <summary>
        /// Checks ten string fields but never parses GrantType, so the grant type plays no part in
        /// this validation.
        /// </summary>
        public static void Validate(this ITokenEnt.Create tokenCreateEnt)
        {
            CheckUtil.NotNull(tokenCreateEnt, nameof(tokenCreateEnt));
            CheckUtil.NotEmpty(tokenCreateEnt.ClientId, nameof(tokenCreateEnt.ClientId));
            CheckUtil.NotEmpty(tokenCreateEnt.ClientSecret, nameof(tokenCreateEnt.ClientSecret));
            CheckUtil.NotEmpty(tokenCreateEnt.EnvironMent, nameof(tokenCreateEnt.EnvironMent));
            CheckUtil.NotEmpty(tokenCreateEnt.DataBase, nameof(tokenCreateEnt.DataBase));
            CheckUtil.NotEmpty(tokenCreateEnt.UserName, nameof(tokenCreateEnt.UserName));
            CheckUtil.NotEmpty(tokenCreateEnt.PassWord, nameof(tokenCreateEnt.PassWord));
            CheckUtil.NotEmpty(tokenCreateEnt.UserPriv, nameof(tokenCreateEnt.UserPriv));
            CheckUtil.NotEmpty(tokenCreateEnt.Branch, nameof(tokenCreateEnt.Branch));
            CheckUtil.NotEmpty(tokenCreateEnt.Terminal, nameof(tokenCreateEnt.Terminal));
        }
        #endregion
    }
}
