/*
 * Helpers build a stored access key and a fully filled token request that each test trims, and
 * Fails asserts a DomainException by its Name and, when given, its Message. The settings test
 * writes through one provider and reads through a second one over the same folder, so the values
 * must survive in the store.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Models;
using DRADANOR.LibDomain.Utils;
using DRADANOR.LibManager.Extensions;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using System;
using System.ComponentModel;
using System.Text;
using Xunit;

namespace DRADANOR.LibManager.Tests
{
    /// <summary>
    /// The domain rules the LibManager files rest on, through the calls they make: the token
    /// request checks, ciphered passwords and secrets, document check digits and the settings'
    /// enum defaults with branch overrides.
    /// </summary>
    public class DomainRulesTests
    {
        /// <summary>
        /// The DefaultValue attributes of this enum are the values GetValuePar returns when no
        /// value is stored for a setting.
        /// </summary>
        private enum Setting
        {
            [DefaultValue("10")] Limit,
            [DefaultValue("BRL")] Currency
        }

        /// <summary>
        /// A key made and stored by AccessKeyRepository.Genere, read back through the service.
        /// </summary>
        private static string NewKey()
        {
            var provider = TestStore.New();
            var made = provider.Get<IUnitOfWorkLogin>().AccessKey.Genere(new AccessKeyModel.RootGenere { Name = "app" });
            // The Auth of the stored key, not its Code, is what the token requests send as ApiKey.
            return provider.Get<IAccessKeyDomainService>().Search(new AccessKeyModel.RootSearch { Code = made.Code }).Auth;
        }

        private static TokenModel.Genere Req(string grant, string key, Action<TokenModel.Genere> change = null)
        {
            var request = new TokenModel.Genere
            {
                GrantType = grant, ClientId = "client", ClientSecret = "secret", UserName = "ana",
                UserEmail = "ana@example.com", PassWord = "cGFzcw==", ApiKey = key
            };
            change?.Invoke(request);
            return request;
        }

        private static void Fails(Action act, string name, string message = null)
        {
            var ex = Assert.Throws<DomainException>(act);
            Assert.Equal(name, ex.Name);
            if (message != null) Assert.Equal(message, ex.Message);
        }

        [Fact]
        public void GrantChecks_PassCompleteRequestsAndReportFirstMissingField()
        {
            var key = NewKey();
            // The grant type must match the validator that is called: password for Validate,
            // special for ValidateSpecial, environ for ValidateEnviron and token for
            // ValidateToken.
            Req("password", key).Validate();
            // A password request passes without UserName as long as UserEmail and PassWord are
            // set.
            Req("password", key, r => r.UserName = null).Validate();
            // Special passes here, and the failing case below uses special and fails on a field
            // rather than on the grant, so both spellings are taken as the special grant.
            Req("Special", key).ValidateSpecial();
            Req("environ", key).ValidateEnviron();
            Req("token", key).ValidateToken();

            // When several fields are missing, the exception names the first one checked: ClientId
            // before ClientSecret here, and ClientSecret before ApiKey for environ.
            Fails(Req("password", key, r => { r.ClientId = null; r.ClientSecret = null; }).Validate, "ClientId");
            Fails(Req("password", key, r => { r.UserName = null; r.UserEmail = null; r.PassWord = null; }).Validate, "UserName");
            Fails(Req("password", key, r => r.PassWord = "").Validate, "PassWord");
            Fails(Req("special", key, r => { r.PassWord = null; r.ApiKey = null; }).ValidateSpecial, "PassWord");
            Fails(Req("environ", key, r => { r.ClientSecret = null; r.ApiKey = null; }).ValidateEnviron, "ClientSecret");
            Fails(Req("environ", null).ValidateEnviron, "ApiKey");
            Fails(Req("token", key, r => r.UserEmail = null).ValidateToken, "UserEmail");
        }

        [Fact]
        public void GrantChecks_RejectUnknownGrantTypeAndApiKeyOfAnotherShape()
        {
            var key = NewKey();
            // An unknown grant is not special and Validate rejects it. A validator given another
            // validator's grant rejects it too, each time with the name model.
            Assert.False(Req("bogus", key).IsSpecial());
            Fails(Req("bogus", key).Validate, "model", "grant_type invalid");
            Fails(Req("password", key).ValidateSpecial, "model", "grant_type invalid");
            Fails(Req("special", key).ValidateToken, "model", "grant_type invalid");

            // A GUID of the standard form is refused, and so is a stored key with one character
            // added; both fail as api_key invalid rather than as a missing field.
            Fails(Req("special", Guid.NewGuid().ToString()).ValidateSpecial, "ApiKey", "api_key invalid");
            Fails(Req("environ", key + "0").ValidateEnviron, "ApiKey", "api_key invalid");
        }

        [Fact]
        public void CipheredPasswordAndSecret_PassOnlyTheOriginal()
        {
            // Pass is given as the Base64 of s3cret, yet after SetUserPass has replaced it,
            // Validate is called with the plain text itself.
            var user = new UserModel.Root { Code = "ana", Pass = Convert.ToBase64String(Encoding.UTF8.GetBytes("s3cret")) };
            user.SetUserPass();
            Assert.NotEqual("s3cret", user.Pass);
            user.Validate("s3cret");
            Fails(() => user.Validate("wrong"), "user", "User/Pass invalid");

            var environ = new EnvironModel.Root { ClientId = "client", ClientSecret = "secret" };
            environ.CipherPass();
            Assert.NotEqual("secret", environ.ClientSecret);
            environ.Validate("secret");
            Fails(() => environ.Validate("other"), "environ", "Client/Secret invalid");
        }

        [Fact]
        public void DoctoValidation_RejectsWrongCheckDigitAndFindsValidDocuments()
        {
            var persons = TestStore.New().Get<IPersonDomainService>();
            persons.UpSert(new PersonModel.Root { Code = "P1", Name = "Ana", Document = "529.982.247-25" });
            persons.UpSert(new PersonModel.Root { Code = "P2", Name = "Acme", Document = "11.222.333/0001-81" });

            Assert.Equal("P1", persons.Search(new PersonModel.RootSearch { Document = "529.982.247-25" }).Code);
            Assert.Equal("P2", persons.Search(new PersonModel.RootSearch { Document = "11.222.333/0001-81" }).Code);
            // Changing the last check digit of the 11-digit document, or swapping the two check
            // digits of the 14-digit one, fails as docto invalid.
            Fails(() => persons.Search(new PersonModel.RootSearch { Document = "529.982.247-24" }), "docto", "docto invalid");
            Fails(() => persons.Search(new PersonModel.RootSearch { Document = "11.222.333/0001-18" }), "docto", "docto invalid");
            Fails(() => new PersonModel.RootSearch { Document = "5299822472" }.ValidateDocto(), "docto", "docto invalid");
        }

        [Fact]
        public void GetValuePar_FallsBackToEnumDefaultAndTakesBranchOverride()
        {
            // Both providers share one folder, so the reads at the end come from what was written
            // and not from state held by the first provider.
            var folder = TestStore.NewFolder();
            var data = TestStore.New(folder).Get<IUnitOfWorkData>();
            Assert.Equal("10", data.GetValuePar(Setting.Limit));
            Assert.Equal("BRL", data.GetValuePar(Setting.Currency, "02"));

            data.SetValuePar(Setting.Limit, "25", "02");
            data.SetValuePar(Setting.Currency, "USD");

            var again = TestStore.New(folder).Get<IUnitOfWorkData>();
            Assert.Equal("25", again.GetValuePar(Setting.Limit, "02"));
            Assert.Equal("10", again.GetValuePar(Setting.Limit, "03"));
            Assert.Equal("10", again.GetValuePar(Setting.Limit));
            Assert.Equal("USD", again.GetValuePar(Setting.Currency));
            // Branch 02 has no Currency of its own and gets the default BRL, not the base USD, so
            // a branch lookup does not fall back to the base value.
            Assert.Equal("BRL", again.GetValuePar(Setting.Currency, "02"));
        }
    }
}
