/*
 * Checks the repositories' list filters, the logger and control key searches, and access-key
 * generation, each on a fresh store. Case stores two records that differ in every filtered field.
 * It expects an empty filter to return both in insertion order and each one-field filter to return
 * only the first. Listen is passed in as a lambda because each repository has its own filter type.
 * The other tests store near-duplicates that differ in one key at a time, so a search that ignored
 * a key would return the wrong record or a record where null is expected.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Utils;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using System;
using System.Collections.Generic;
using Xunit;
using Log = DRADANOR.LibManager.Interfaces.ILoggerEnt;

namespace DRADANOR.LibManager.Tests
{
    /// <summary>
    /// The repositories' queries: the list filters of each extension class, the logger's and the
    /// control's key searches, and the generation of access keys.
    /// </summary>
    public class RepositoryTests
    {
        /// <summary>
        /// Stores a and b: the empty filter lists both, each given filter lists a alone.
        /// </summary>
        private static void Case<T, TF>(IAbstractRepository<T> repo, Func<TF, IEnumerable<object>> listen, T a, T b, params TF[] filters)
            where TF : new()
        {
            repo.AddOrUpdate(a);
            repo.AddOrUpdate(b);
            // Assert.Equal compares the two sequences element by element, so the empty filter must
            // give a and then b, with nothing else stored.
            Assert.Equal(new object[] { a, b }, listen(new TF()));
            // Each filter names a's value in one field only, so b must drop out on that field
            // alone; a filter that ignored its field would return both.
            foreach (var filter in filters)
                Assert.Equal(new object[] { a }, listen(filter));
        }

        /// <summary>
        /// Wraps one value in an array, the shape the string list filters take.
        /// </summary>
        private static string[] L(string value) => new[] { value };

        [Fact]
        public void ListenFiltersLeaveOutRecordsNotNamed()
        {
            // One provider serves all three units of work. Each repository here starts empty,
            // which the exact two-record expectation in Case needs.
            var provider = TestStore.New();
            var login = provider.Get<IUnitOfWorkLogin>();
            var data = provider.Get<IUnitOfWorkData>();
            var global = provider.Get<IUnitOfWorkGlobal>();
            // day is today at midnight. The logger's second record is dated ten days back, so a
            // StartDate of yesterday keeps only the first.
            var day = DateTime.Today;

            // Each new() after the first filter is typed as the same filter class and sets one
            // list, so every field is tested on its own.
            Case(login.AccessKey, f => login.AccessKey.Listen(f),
                AccessKeyEnt.Root.New("k1", "a", null, "e1", "b1", "t1", "u1"), AccessKeyEnt.Root.New("k2", "b", null, "e2", "b2", "t2", "u2"),
                new AccessKeyModel.Filter { CodeList = L("k1") }, new() { EnvironList = L("e1") }, new() { BranchList = L("b1") },
                new() { TermList = L("t1") }, new() { UserList = L("u1") });
            Case(data.Backup, f => data.Backup.Listen(f),
                BackupEnt.Root.New("E1", "K1", "2026-01-01"), BackupEnt.Root.New("E2", "K2", "2026-01-02"),
                new BackupModel.Filter { EntityList = L("E1") }, new() { KeyList = L("K1") }, new() { DateList = L("2026-01-01") });
            Case(data.Branch, f => data.Branch.Listen(f),
                BranchEnt.Root.New("01", docto: "D1", group: "G1", status: "A", city: "C1", state: "S1"),
                BranchEnt.Root.New("02", docto: "D2", group: "G2", status: "I", city: "C2", state: "S2"),
                new BranchModel.Filter { CodeList = L("01") }, new() { DoctoList = L("D1") }, new() { GroupList = L("G1") },
                new() { StatusList = L("A") }, new() { CityList = L("C1") }, new() { StateList = L("S1") });
            Case(global.Contact, f => global.Contact.Listen(f),
                ContactEnt.Root.New("e1", "c1", name: "n1"), ContactEnt.Root.New("e2", "c2", name: "n2"),
                new ContactModel.Filter { EnvironList = L("e1") }, new() { CodeList = L("c1") }, new() { NameList = L("n1") });
            // Control's status filter takes IControlStatusType values, not strings.
            Case(global.Control, f => global.Control.Listen(f),
                new ControlEnt.Root { Environ = "e1", Gateway = "g1", Group = "r1", Cron = "c1", Status = IControlStatusType.Wait },
                new ControlEnt.Root { Environ = "e2", Gateway = "g2", Group = "r2", Cron = "c2", Status = IControlStatusType.Exec },
                new ControlModel.Filter { EnvironList = L("e1") }, new() { GatewayList = L("g1") }, new() { GroupList = L("r1") },
                new() { CronList = L("c1") }, new() { StatusList = new[] { IControlStatusType.Wait } });
            // The two log records differ in type, group, code, gateway, session, status and date,
            // one field for each filter below.
            Case(data.Logger, f => data.Logger.Listen(f),
                LoggerEnt.Root.New(Log.LoggerType.Counter, Log.GroupType.Order, day, "c1", gateway: "g1", session: "s1", status: Log.StatusType.Succ),
                LoggerEnt.Root.New(Log.LoggerType.Logger, Log.GroupType.Invoice, day.AddDays(-10), "c2", gateway: "g2", session: "s2", status: Log.StatusType.Fail),
                new LoggerModel.Filter { TypeList = new[] { Log.LoggerType.Counter } }, new() { CodeList = L("c1") },
                new() { GatewayList = L("g1") }, new() { SessionList = L("s1") }, new() { GroupList = new[] { Log.GroupType.Order } },
                new() { StatusList = new[] { Log.StatusType.Succ } }, new() { StartDate = day.AddDays(-1) });
            // Param, Redis and ValuePar filter only by code.
            Case(global.Param, f => global.Param.Listen(f),
                new ParamEnt.Root { Code = "p1" }, new ParamEnt.Root { Code = "p2" }, new ParamModel.Filter { CodeList = L("p1") });
            Case(global.Redis, f => global.Redis.Listen(f),
                new RedisEnt.Root { Code = "r1" }, new RedisEnt.Root { Code = "r2" }, new RedisModel.Filter { CodeList = L("r1") });
            Case(data.ValuePar, f => data.ValuePar.Listen(f),
                ValueParEnt.Root.New("v1"), ValueParEnt.Root.New("v2"), new ValueParModel.Filter { CodeList = L("v1") });
        }

        [Fact]
        public void LoggerSearchMatchesTypeGroupDateAndCode()
        {
            var logger = TestStore.New().Get<IUnitOfWorkData>().Logger;
            var day = DateTime.Today;
            // The three records share type and code: two are dated today with different groups,
            // and the third is an Invoice record ten days back.
            logger.AddOrUpdate(LoggerEnt.Root.New(Log.LoggerType.Counter, Log.GroupType.Order, day, "c1", message: "order"));
            logger.AddOrUpdate(LoggerEnt.Root.New(Log.LoggerType.Counter, Log.GroupType.Invoice, day, "c1", message: "invoice"));
            logger.AddOrUpdate(LoggerEnt.Root.New(Log.LoggerType.Counter, Log.GroupType.Invoice, day.AddDays(-10), "c1", message: "old"));
            // Find fills all four search keys and passes the group as a string, while each record
            // holds it as a Log.GroupType value.
            Log.Root Find(string group, DateTime date, string code = "c1", Log.LoggerType type = Log.LoggerType.Counter) =>
                logger.Search(new LoggerModel.RootSearch { Type = type, Group = group, Date = date, Code = code });

            // invoice in lower case and Order capitalized both match, so the group is compared
            // without regard to case.
            Assert.Equal("invoice", Find("invoice", day)?.Message);
            Assert.Equal("order", Find("Order", day)?.Message);
            // Yesterday finds nothing: the date must equal the record's day, and the older Invoice
            // record lies ten days back, not one.
            Assert.Null(Find("Invoice", day.AddDays(-1)));
            Assert.Null(Find("Invoice", day, code: "c2"));
            Assert.Null(Find("Invoice", day, type: Log.LoggerType.Logger));
            // EndDate five days back keeps only the record from ten days back.
            Assert.Equal("old", Assert.Single(logger.Listen(new LoggerModel.Filter { EndDate = day.AddDays(-5) })).Message);
        }

        [Fact]
        public void AccessKeyGenereNeedsNameAndGivesKeyValidForOneYear()
        {
            var keys = TestStore.New().Get<IUnitOfWorkLogin>().AccessKey;
            // Genere without a Name throws a DomainException whose Name is the missing field, and
            // the empty list below shows nothing was stored.
            var ex = Assert.Throws<DomainException>(() => keys.Genere(new AccessKeyModel.RootGenere { Branch = "01" }));
            Assert.Equal("Name", ex.Name);
            Assert.Empty(keys.Listen(new AccessKeyModel.Filter()));

            var key = keys.Genere(new AccessKeyModel.RootGenere { Name = "app", Environ = "prod", Branch = "01", User = "ana" });
            // The key runs from today to the same day one year later.
            Assert.Equal((DateTime.Today, DateTime.Today.AddYears(1)), (key.Start, key.End));
            Assert.True(ApiKeyUtil.Valide(key.Auth));
            var stored = keys.Search(new AccessKeyModel.RootSearch { Code = key.Code });
            // The stored record keeps the generated Auth and the request's name, branch and user;
            // Environ is checked through the list filter below.
            Assert.Equal((key.Auth, "app", "01", "ana"), (stored?.Auth, stored?.Name, stored?.Branch, stored?.User));
            Assert.Equal(key.Code, Assert.Single(keys.Listen(new AccessKeyModel.Filter { EnvironList = new[] { "prod" } })).Code);
        }

        [Fact]
        public void ControlSearchMatchesItsFourKeys()
        {
            var control = TestStore.New().Get<IUnitOfWorkGlobal>().Control;
            // The two controls share environ, gateway and group and differ only in cron, so each
            // is found by its own cron.
            control.AddOrUpdate(new ControlEnt.Root { Environ = "e", Gateway = "g", Group = "r", Cron = "c", Name = "job" });
            control.AddOrUpdate(new ControlEnt.Root { Environ = "e", Gateway = "g", Group = "r", Cron = "x", Name = "other" });
            IControlEnt.Root Find(params string[] k) =>
                control.Search(new ControlModel.RootSearch { Environ = k[0], Gateway = k[1], Group = k[2], Cron = k[3] });

            Assert.Equal("job", Find("e", "g", "r", "c")?.Name);
            Assert.Equal("other", Find("e", "g", "r", "x")?.Name);
            // Each pass swaps one of job's four keys for y, so a null on every pass shows that all
            // four keys take part in the search.
            for (var i = 0; i < 4; i++)
            {
                // The array is rebuilt on each pass so only one key is wrong at a time.
                var keys = new[] { "e", "g", "r", "c" };
                keys[i] = "y";
                Assert.Null(Find(keys));
            }
        }
    }
}
