/*
 * Each test takes a provider from TestStore.New, writes through a domain service and reads back
 * through Search or Listen. For users and terms it also reads through the unit of work's
 * repository to see what was actually stored. The Single and Empty asserts rely on each provider
 * starting with no records of that kind. The checks cover key shapes, failing validation that
 * stores nothing, how user codes are derived and passwords handled, logger clean-up ranges and
 * short links.
 */
using DRADANOR.LibDomain.Utils;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using System;
using System.Linq;
using Xunit;
using static DRADANOR.LibManager.Interfaces.ILoggerEnt;

namespace DRADANOR.LibManager.Tests
{
    /// <summary>
    /// The domain services over the file store: what UpSert writes comes back from Search and
    /// Listen, and the rules each service adds on the way.
    /// </summary>
    public class DomainServiceTests
    {
        /// <summary>
        /// Users are written with this Base64 form, but Validate checks them against the plain
        /// text.
        /// </summary>
        private const string Pass64 = "cHctMQ=="; // "pw-1" in Base64

        [Fact]
        public void LoginServices_UpSertThenSearch_EnvironSecretCiphered()
        {
            var sp = TestStore.New();
            var environs = sp.Get<IEnvironDomainService>();
            environs.UpSert(new EnvironModel.Root { ClientId = "c1", ClientSecret = "s1", Environment = "dev", StartDate = "1", EndDate = "2" });
            // The same client in another environment is a record of its own.
            environs.UpSert(new EnvironModel.Root { ClientId = "c1", ClientSecret = "s2", Environment = "prod", StartDate = "1", EndDate = "2" });
            // Search needs both ClientId and Environment, because the same ClientId exists in dev
            // and in prod.
            var environ = environs.Search(new EnvironModel.RootSearch { ClientId = "c1", Environment = "dev" });
            Assert.Equal("dev", environ?.Environment);
            // CipherPass on the found record turns s1 into the stored secret, so the secret is
            // kept ciphered and the same plain text ciphers to the same value.
            Assert.Equal(environ.CipherPass("s1"), environ.ClientSecret);
            var tenants = sp.Get<ITenantDomainService>();
            // Environment, Username and Password are the Required fields of a tenant; Instance is
            // left out.
            tenants.UpSert(new TenantModel.Root { Environment = "dev", Database = "db", Username = "u", Password = "p" });
            Assert.Equal("db", tenants.Search(new TenantModel.RootSearch { Environment = "dev" })?.Database);
            var keys = sp.Get<IAccessKeyDomainService>();
            // Unlike Genere, UpSert takes the Code and Auth exactly as given.
            keys.UpSert(new AccessKeyModel.Root { Code = "k1", Name = "n", Auth = "a" });
            Assert.Equal("a", keys.Search(new AccessKeyModel.RootSearch { Code = "k1" })?.Auth);
        }

        [Fact]
        public void DataServices_UpSertThenSearchAndListen()
        {
            var sp = TestStore.New();
            var branches = sp.Get<IBranchDomainService>();
            branches.UpSert(new BranchModel.Root { Code = "01", Name = "Main" });
            Assert.Equal("Main", branches.Search(new BranchModel.RootSearch { Code = "01" })?.Name);
            var terms = sp.Get<ITermDomainService>();
            terms.UpSert(new TermModel.Root { Code = "T1", Name = "Desk" });
            Assert.Equal("Desk", terms.Search(new TermModel.RootSearch { Code = "T1" })?.Name);
            var backups = sp.Get<IBackupDomainService>();
            // Backups are keyed by Entity, Key and Date, which RootSearch.New takes in that order.
            backups.UpSert(new BackupModel.Root { Entity = "e", Key = "k", Date = "d", Content = "c" });
            Assert.Equal("c", backups.Search(BackupModel.RootSearch.New("e", "k", "d"))?.Content);
            var quotas = sp.Get<IQuotaDomainService>();
            quotas.UpSert(new QuotaModel.Root { Code = "q1", QtdeRequest = 3 });
            Assert.Equal(3, quotas.Search(new QuotaModel.RootSearch { Code = "q1" })?.QtdeRequest);
            // A Filter with every array null lists everything, which here is the one quota.
            Assert.Single(quotas.Listen(new QuotaModel.Filter()));
            var pars = sp.Get<IValueParDomainService>();
            // The branch list is saved inside the setting, so the base Value and the branch 02
            // Value come back together.
            pars.UpSert(new ValueParModel.Root { Code = "v", Value = "1", Branches = new() { new() { Code = "02", Value = "2" } } });
            var par = pars.Search(new ValueParModel.RootSearch { Code = "v" });
            Assert.Equal("1", par?.Value);
            Assert.Equal("2", par.Branches.Single().Value);
        }

        [Fact]
        public void GlobalServices_UpSertThenSearchAndListen_ContactReturnsIt()
        {
            var sp = TestStore.New();
            var pars = sp.Get<IParamDomainService>();
            pars.UpSert(new ParamModel.Root { Code = "p", Name = "n", Value = "v" });
            Assert.Equal("v", pars.Search(new ParamModel.RootSearch { Code = "p" })?.Value);
            var contacts = sp.Get<IContactDomainService>();
            // Contact UpSert returns a value, an IContactEnt.Root that carries the saved Code.
            var saved = contacts.UpSert(new ContactModel.Root { Environ = "dev", Code = "c1", Type = IContactEntType.Financial, Name = "Ana" });
            Assert.Equal("c1", Assert.IsAssignableFrom<IContactEnt.Root>(saved).Code);
            // Search takes Environ and Code together, the pair that SetQueryKey matches.
            Assert.Equal(IContactEntType.Financial, contacts.Search(new ContactModel.RootSearch { Environ = "dev", Code = "c1" })?.Type);
            Assert.Single(contacts.Listen(new ContactModel.Filter()));
            var controls = sp.Get<IControlDomainService>();
            controls.UpSert(new ControlModel.Root { Environ = "dev", Gateway = "g", Group = "o", Cron = "5", Name = "job" });
            // Name is not part of the key: the search names only Environ, Gateway, Group and Cron
            // and still gets the job back.
            Assert.Equal("job", controls.Search(new ControlModel.RootSearch { Environ = "dev", Gateway = "g", Group = "o", Cron = "5" })?.Name);
            Assert.Single(controls.Listen(new ControlModel.Filter()));
        }

        [Fact]
        public void PersonAndPersonEsp_DocumentWithPunctuation_ComesBackAsDigits()
        {
            var sp = TestStore.New();
            const string docto = "529.982.247-25";
            var data = sp.Get<IPersonDomainService>();
            var login = sp.Get<IPersonEspDomainService>();
            data.UpSert(new PersonModel.Root { Code = "p1", Name = "Ana", Document = docto });
            login.UpSert(new PersonModel.Root { Code = "p1", Name = "Ana", Document = docto });
            // Both services return the document as digits only, even though it was written and
            // searched with punctuation.
            Assert.Equal("52998224725", data.Search(new PersonModel.RootSearch { Document = docto })?.Document);
            Assert.Equal("52998224725", login.Search(new PersonModel.RootSearch { Document = docto })?.Document);
            // Listen finds the record from the punctuated value too.
            Assert.Single(data.Listen(new PersonModel.Filter { DocumentList = new[] { docto } }));
            Assert.Single(login.Listen(new PersonModel.Filter { DocumentList = new[] { docto } }));

            // A second UpSert of the same Code replaces the record in both stores.
            data.UpSert(new PersonModel.Root { Code = "p1", Name = "Ana Jr", Document = docto });
            login.UpSert(new PersonModel.Root { Code = "p1", Name = "Ana Jr", Document = docto });
            // Single confirms the count stays at one after the second write, and that the record
            // carries the new Name.
            Assert.Equal("Ana Jr", Assert.Single(data.Listen(new PersonModel.Filter())).Name);
            Assert.Equal("Ana Jr", Assert.Single(login.Listen(new PersonModel.Filter())).Name);
        }

        [Fact]
        public void Geography_UpSertThenSearchAndListen()
        {
            var sp = TestStore.New();
            var countries = sp.Get<ICountryDomainService>();
            // The geography services take their entities as requests: Search uses Code, and Listen
            // uses another column.
            countries.UpSert(new CountryEnt { Code = "BR", Name = "Brasil", Initials = "BRA" });
            Assert.Equal("Brasil", countries.Search(new CountryEnt { Code = "BR" })?.Name);
            Assert.Single(countries.Listen(new CountryEnt { Initials = "BRA" }));
            var regions = sp.Get<IRegionDomainService>();
            regions.UpSert(new RegionEnt { Code = "SE", Name = "Sudeste" });
            Assert.Equal("Sudeste", regions.Search(new RegionEnt { Code = "SE" })?.Name);
            Assert.Single(regions.Listen(new RegionEnt { Name = "Sudeste" }));
            var states = sp.Get<IStateDomainService>();
            // Country and Region hold BR and SE, the codes of the records stored above.
            states.UpSert(new StateEnt { Code = "35", Name = "S", Initials = "SP", Country = "BR", Region = "SE" });
            Assert.Equal("SP", states.Search(new StateEnt { Code = "35" })?.Initials);
            Assert.Single(states.Listen(new StateEnt { Country = "BR" }));
            var cities = sp.Get<ICityDomainService>();
            // The city's State is the state's Initials SP, not its Code 35.
            cities.UpSert(new CityEnt { Code = "3550308", Name = "SP", State = "SP", Ddd = "11" });
            Assert.Equal("11", cities.Search(new CityEnt { Code = "3550308" })?.Ddd);
            Assert.Single(cities.Listen(new CityEnt { State = "SP" }));
            var ceps = sp.Get<ICepDomainService>();
            // Postcodes are keyed by Cep rather than by Code.
            ceps.UpSert(new CepEnt { Cep = "01001000", Street = "Se", State = "SP" });
            Assert.Equal("Se", ceps.Search(new CepEnt { Cep = "01001000" })?.Street);
            Assert.Single(ceps.Listen(new CepEnt { State = "SP" }));
        }

        [Fact]
        public void SearchAndUpSert_FailingValidate_ReportMissingField()
        {
            var sp = TestStore.New();
            var terms = sp.Get<ITermDomainService>();
            // Each empty search fails on its first required field: Code for terms and users,
            // ClientId for environs and Environment for tenants.
            Assert.Equal("Code", Assert.Throws<DomainException>(() => terms.Search(new TermModel.RootSearch())).Name);
            Assert.Equal("ClientId", Assert.Throws<DomainException>(() => sp.Get<IEnvironDomainService>().Search(new EnvironModel.RootSearch())).Name);
            Assert.Equal("Environment", Assert.Throws<DomainException>(() => sp.Get<ITenantDomainService>().Search(new TenantModel.RootSearch())).Name);
            Assert.Equal("Code", Assert.Throws<DomainException>(() => sp.Get<IUserDomainService>().Search(new UserModel.RootSearch())).Name);
            // A term with a Code but no Name is rejected, and the repository listing after it
            // shows that nothing was written.
            Assert.Equal("Name", Assert.Throws<DomainException>(() => terms.UpSert(new TermModel.Root { Code = "T1" })).Name);
            Assert.Empty(sp.Get<IUnitOfWorkData>().Term.Listen(new TermModel.Filter()));
        }

        [Fact]
        public void UserUpSert_New_CodeFromEmail_PassCiphered_ReturnedWithoutPass()
        {
            var sp = TestStore.New();
            var users = sp.Get<IUserDomainService>();
            // No Code is given, so the Code is taken from the email up to the @, and Priv suport
            // is stored capitalised as Suport.
            users.UpSert(new UserModel.Root { Email = "ana.silva@x.com", Name = "Ana", Pass = Pass64, Priv = "suport", SecretKey = "k-1" });
            // The repository is read directly because the service's Search and Listen return users
            // with no Pass or SecretKey.
            var stored = sp.Get<IUnitOfWorkData>().User.Search(new UserModel.RootSearch { Code = "ana.silva" });
            // The stored Pass checks out against the plain text behind Pass64.
            stored.Validate("pw-1");
            Assert.Equal("Suport", stored.Priv);
            var found = users.Search(new UserModel.RootSearch { Code = "ana.silva" });
            Assert.Equal("ana.silva@x.com", found?.Email);
            Assert.Null(found.Pass ?? found.SecretKey);
            var listed = Assert.Single(users.Listen(new UserModel.Filter()));
            Assert.Null(listed.Pass ?? listed.SecretKey);
            // A taken code gets a suffix.
            users.UpSert(new UserModel.Root { Email = "ana.silva@y.com", Name = "Ana", Pass = Pass64, Priv = "Client" });
            // The user is listed by email because the suffixed Code is not known in advance.
            Assert.StartsWith("ana.silva_", users.Listen(new UserModel.Filter { EmailList = new[] { "ana.silva@y.com" } }).Single().Code);
        }

        [Fact]
        public void UserUpSert_Existing_KeepsFieldsLeftEmpty_AndNormalisesPriv()
        {
            var sp = TestStore.New();
            var users = sp.Get<IUserDomainService>();
            users.UpSert(new UserModel.Root { Code = "bob", Email = "bob@x.com", Name = "Bob", Pass = Pass64, Priv = "Client" });
            // The update names only Code, Priv and Phone. Name, Email and Pass, left empty, keep
            // their stored values, Phone is set and master becomes Master.
            users.UpSert(new UserModel.Root { Code = "bob", Priv = "master", Phone = "555" });
            var stored = sp.Get<IUnitOfWorkData>().User.Search(new UserModel.RootSearch { Code = "bob" });
            Assert.Equal(("Bob", "bob@x.com", "555", "Master"), (stored?.Name, stored.Email, stored.Phone, stored.Priv));
            stored.Validate("pw-1");
            // The second UpSert with the same Code updated the record instead of adding a user.
            Assert.Single(users.Listen(new UserModel.Filter()));
        }

        [Fact]
        public void Logger_Cleaner_RemovesOne_CleanerFilter_RemovesSameKindUpToDate()
        {
            var logger = TestStore.New().Get<ILoggerDomainService>();
            // Entry defaults to a Logger entry in the Order group; only the code, the day, the
            // group or the type vary.
            static LoggerModel.Root Entry(string code, int day, GroupType g = GroupType.Order, LoggerType t = LoggerType.Logger)
                => new() { Type = t, Group = g, Code = code, Date = new DateTime(2026, 1, day) };
            // Seven entries: Order/Logger A on days 1 to 4 and B on day 1, plus A on day 1 once as
            // Invoice and once as Counter.
            foreach (var entry in new[] { Entry("A", 1), Entry("A", 2), Entry("A", 3), Entry("A", 4), Entry("B", 1),
                                          Entry("A", 1, GroupType.Invoice), Entry("A", 1, t: LoggerType.Counter) })
                logger.UpSert(entry);
            // Cleaner deletes only the entry whose Type, Group, Code and Date all match, which is
            // A on day 4.
            logger.Cleaner(Entry("A", 4));
            // CleanerFilter deletes entries with the same Type, Group and Code dated up to and
            // including day 2. A on days 1 and 2 goes, while Invoice, Counter and B stay.
            logger.CleanerFilter(Entry("A", 2));
            // The entries are formatted and sorted so the comparison does not depend on the order
            // Listen returns them in.
            var left = logger.Listen(new LoggerModel.Filter()).Select(x => $"{x.Type}:{x.Group}:{x.Code}:{x.Date.Day}").OrderBy(x => x);
            Assert.Equal(new[] { "Counter:Order:A:1", "Logger:Invoice:A:1", "Logger:Order:A:3", "Logger:Order:B:1" }, left);
        }

        [Fact]
        public void ShortUrl_GenereGivesCode_UpsertNeedsLast()
        {
            var urls = TestStore.New().Get<IShortUrlDomainService>();
            // Genere needs only the Link and makes up the Code itself.
            var made = urls.Genere(new ShortUrlModel.RootGenere { Link = "http://a" });
            Assert.False(string.IsNullOrEmpty(made.Code));
            Assert.Equal("http://a", urls.Search(new ShortUrlModel.RootSearch { Code = made.Code })?.Link);
            // Upsert without Last fails on that field and stores nothing, so the search after it
            // finds no x1.
            Assert.Equal("Last", Assert.Throws<DomainException>(() => urls.Upsert(new ShortUrlModel.Root { Code = "x1", Link = "l" })).Name);
            Assert.Null(urls.Search(new ShortUrlModel.RootSearch { Code = "x1" }));
            urls.Upsert(new ShortUrlModel.Root { Code = "x1", Link = "l", Last = DateTime.Now });
            Assert.Equal("l", urls.Search(new ShortUrlModel.RootSearch { Code = "x1" })?.Link);
        }
    }
}
