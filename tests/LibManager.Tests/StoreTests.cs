/*
 * Checks the JSON file store through the domain services and units of work that TestStore wires
 * over it. User and Environ build fixture models: User fills the fields an upsert gets here with
 * an optional email, and Environ starts from SetDefault and then swaps in the client id and token
 * list. One test builds two providers over the same folder, so the second can only find the record
 * through what the first wrote to the files. The other tests use one provider, write through the
 * domain services and read back through the units of work or the services.
 */
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using System;
using System.Collections.Generic;
using Xunit;

namespace DRADANOR.LibManager.Tests
{
    /// <summary>
    /// The JSON document store behind the repositories: records outlive their container, a record
    /// of the same key replaces the stored one, the Login and Data contexts hold separate files,
    /// and filters treat a missing value as no match instead of throwing.
    /// </summary>
    public class StoreTests
    {
        /// <summary>
        /// Every user gets the same fixed Base64 password and the master privilege. Email stays
        /// null unless it is given, so one user can lack it.
        /// </summary>
        private static UserModel.Root User(string code, string email = null) =>
            new() { Code = code, Email = email, Name = "User " + code, Pass = "cGFzcw==", Priv = "master" };

        private static EnvironModel.Root Environ(string clientId, List<EnvironModel.Token> tokens = null)
        {
            var environ = new EnvironModel.Root();
            // SetDefault runs first so that the client id and tokens set after it replace its
            // values.
            environ.SetDefault();
            environ.ClientId = clientId;
            environ.Tokens = tokens;
            return environ;
        }

        [Fact]
        public void RecordIsFoundBySecondContainerOverSameFolder()
        {
            var folder = TestStore.NewFolder();
            // Both providers get the same folder path, so the second finds the branch only if the
            // first one wrote it to disk.
            TestStore.New(folder).Get<IBranchDomainService>().UpSert(new BranchModel.Root { Code = "01", Name = "Main" });

            var found = TestStore.New(folder).Get<IBranchDomainService>().Search(new BranchModel.RootSearch { Code = "01" });

            Assert.Equal("Main", found?.Name);
        }

        [Fact]
        public void SameKeyReplacesRecordWhileQuotaIsAlwaysAdded()
        {
            var provider = TestStore.New();
            var branches = provider.Get<IBranchDomainService>();
            branches.UpSert(new BranchModel.Root { Code = "01", Name = "Old", City = "A" });
            // The second upsert with code 01 replaces both the name and the city of the first.
            branches.UpSert(new BranchModel.Root { Code = "01", Name = "New", City = "B" });
            var quotas = provider.Get<IQuotaDomainService>();
            var quota = new QuotaModel.Root { Code = "Q1", Date = DateTime.Today, QtdeRequest = 1 };
            quotas.UpSert(quota);
            // The same quota object is upserted twice, and the test expects two stored quotas,
            // unlike the branch, which is replaced.
            quotas.UpSert(quota);

            var data = provider.Get<IUnitOfWorkData>();
            var branch = Assert.Single(data.Branch.Listen(new BranchModel.Filter()));
            Assert.Equal(("New", "B"), (branch.Name, branch.City));
            Assert.Equal(2, data.Quota.Listen(new QuotaModel.Filter()).Count);
        }

        [Fact]
        public void LoginAndDataContextsKeepUsersApart()
        {
            var provider = TestStore.New();
            // The two user services write to different contexts, as the crossed searches below
            // show: each user is found by its own service only.
            var login = provider.Get<IUserEspDomainService>();
            var data = provider.Get<IUserDomainService>();
            login.UpSert(User("ana"));
            data.UpSert(User("bob"));

            Assert.Equal("ana", login.Search(new UserModel.RootSearch { Code = "ana" })?.Code);
            Assert.Null(data.Search(new UserModel.RootSearch { Code = "ana" }));
            Assert.Equal("bob", data.Search(new UserModel.RootSearch { Code = "bob" })?.Code);
            Assert.Null(login.Search(new UserModel.RootSearch { Code = "bob" }));
        }

        /// <summary>
        /// The records without the value come first, so each filter runs over them.
        /// </summary>
        [Fact]
        public void FiltersTreatMissingValuesAsNoMatch()
        {
            var provider = TestStore.New();
            var users = provider.Get<IUserDomainService>();
            users.UpSert(User("nomail"));
            users.UpSert(User("ana", "ana@example.com"));
            users.UpSert(User("bob", "bob@example.com"));
            var data = provider.Get<IUnitOfWorkData>();
            // The email search passes over the user with no email and over the other email, and
            // must return bob.
            Assert.Equal("bob", data.User.Search(new UserModel.RootSearch { Email = "bob@example.com" })?.Code);

            var persons = provider.Get<IPersonDomainService>();
            // The documents are stored with punctuation and the search below gives digits only, so
            // the expected match shows that SearchAny compares the documents without their
            // punctuation.
            persons.UpSert(new PersonModel.Root { Code = "P1", Name = "One", Document = "111.444.777-35" });
            persons.UpSert(new PersonModel.Root { Code = "P2", Name = "Two", Document = "529.982.247-25" });
            Assert.Equal("P2", data.Person.SearchAny(new PersonModel.RootSearch { Document = "52998224725" })?.Code);

            var environs = provider.Get<IEnvironDomainService>();
            // bare has a null token list, which the token filter must skip rather than throw on.
            environs.UpSert(Environ("bare"));
            environs.UpSert(Environ("tokened", new() { new EnvironModel.Token { Code = "tk1", Secret = "s1" } }));
            // The environs are read through the login unit of work, though they were written
            // through the environ domain service.
            var listed = provider.Get<IUnitOfWorkLogin>().Environ.Listen(new EnvironModel.Filter { TokenCodeList = new[] { "tk1" } });
            Assert.Equal("tokened", Assert.Single(listed).ClientId);
        }
    }
}
