/*
 * Tests the job extensions that a host runs next to the domain services. Each test uses its own
 * store from TestStore.New, so no test sees another test's records. Par and OrderBackup are
 * fixtures. Par gives value-parameter codes whose defaults come from DefaultValue. OrderBackup
 * marks its entity name, key and date with the IObject attributes, and the backup test finds it by
 * those three. Each test writes through a unit of work or an extension, then reads back through
 * the same repositories.
 */
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Utils;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Extensions;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xunit;

namespace DRADANOR.LibManager.Tests
{
    /// <summary>
    /// The jobs a host calls beside the domain services: a tenant's connection data, backups,
    /// log hashes, value parameters with branch overrides and the Redis cache repository.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Parameter codes for the value-parameter test. A code shows up in GetValueParList only
        /// when it was stored under some branch. It then carries its root value or, if it has none,
        /// its DefaultValue.
        /// </summary>
        public enum Par
        {
            [DefaultValue("10")] Limit,
            [DefaultValue("x")] Mode,
            /// <summary>
            /// Unused is never stored, so its absence from the expected list shows that a default
            /// alone does not add a code.
            /// </summary>
            [DefaultValue("n")] Unused,
        }

        /// <summary>
        /// The entity name here becomes the backup's entity, the key property its key and the date
        /// property its date, as the search by orders and N1 shows.
        /// </summary>
        [IObjectEntity("orders")]
        public class OrderBackup : IObjectBackup
        {
            [IObjectKey] public string Number { get; set; }
            [IObjectDate] public string Day { get; set; }
            /// <summary>
            /// Total has no attribute, so it travels only inside the serialized content, where the
            /// test looks for 9.5.
            /// </summary>
            public decimal Total { get; set; }
        }

        [Fact]
        public void Tenant_SeededWithSetDefault_GivesConnectionStringAndDatabase()
        {
            var tenants = TestStore.New().Get<ITenantDomainService>();
            // SetDefault fills a tenant for the dev environment, which the search by Environment
            // then finds again.
            tenants.UpSert(new TenantModel.Root().SetDefault());
            var tenant = tenants.Search(new TenantModel.RootSearch { Environment = "dev" });

            // The host ("host:uri" in the tests' settings) fills only "{host}": the JSON store
            // template "{appPath}/{database}" still names the tenant's database.
            Assert.Equal(PathUtil.GetPath() + "/db_dev", tenant?.GetConnectionString());
            // The database name comes back without the path that GetConnectionString adds around
            // it.
            Assert.Equal("db_dev", tenant.GetDatabase());
        }

        [Fact]
        public void SaveBackup_Entity_KeyedByItsKey_SkipsUnchanged_ReplacesChanged()
        {
            var data = TestStore.New().Get<IUnitOfWorkData>();
            var branch = new BranchEnt.Root { Code = "01", Name = "Main" };
            // The search key is entity, key and date: the branch code is the key, and today's date
            // in yyyy-MM-dd is the backup date.
            var search = BackupModel.RootSearch.New("branches", "01", DateTime.Now.ToString("yyyy-MM-dd"));
            data.SaveBackup(branch);
            var first = data.Backup.Search(search);
            // The content holds the serialized branch, so the branch's name can be found in it.
            Assert.Contains("Main", first?.Content);

            // A marked record with the hash of the same content: saving it again must not touch it.
            data.Backup.AddOrUpdate(BackupEnt.Root.New(first.Entity, first.Key, first.Date, "marker", first.Hash));
            data.SaveBackup(branch);
            Assert.Equal("marker", data.Backup.Search(search)?.Content);

            // A changed name gives a different hash. The record is replaced rather than added, so
            // the unfiltered list still holds exactly one backup.
            branch.Name = "Other";
            data.SaveBackup(branch);
            Assert.Contains("Other", Assert.Single(data.Backup.Listen(new BackupModel.Filter())).Content);
        }

        [Fact]
        public void SaveBackup_ObjectBackup_StoredUnderItsEntityKeyAndDateAttributes()
        {
            var data = TestStore.New().Get<IUnitOfWorkData>();
            data.SaveBackup(new OrderBackup { Number = "N1", Day = "2026-01-02", Total = 9.5m });
            Assert.Contains("9.5", data.Backup.Search(BackupModel.RootSearch.New("orders", "N1", "2026-01-02"))?.Content);
        }

        [Fact]
        public void SetValueHash_IdValueAddsToTitledItemOnce_ValueAppendsTitle()
        {
            // Detail and Option start with text of their own, and each hash item is appended after
            // it, separated by a semicolon.
            var log = new LoggerModel.Root { Detail = "x=9", Option = "a" };
            var ids = new LoggerConfAttribute(LoggerPartType.Detail, LoggerHashType.IdValue, "ids");
            var sent = new LoggerConfAttribute(LoggerPartType.Option, LoggerHashType.Value, "sent");
            // Id 1 is given twice. IdValue keeps one entry per id under the ids title, so the
            // result is 1,2.
            foreach (var id in new[] { 1, 2, 1 })
                log.SetValueHash(ids, id);
            // Value with no id appends the bare title, and the second call does not append it
            // again.
            log.SetValueHash(sent, null);
            log.SetValueHash(sent, null);

            Assert.Equal("x=9;ids=1,2", log.Detail);
            Assert.Equal("a;sent", log.Option);
        }

        [Fact]
        public void ValuePar_BranchSetLeavesRoot_ListGivesStoredCodesOnly()
        {
            var data = TestStore.New().Get<IUnitOfWorkData>();
            // Limit gets a root value with no branch and a separate value for branch 02. Mode is
            // set for branch 02 only.
            data.SetValuePar(Par.Limit, "5");
            data.SetValuePar(Par.Limit, "7", "02");
            data.SetValuePar(Par.Mode, "b", "02");

            // Limit keeps its root value; Mode has none (its default); Unused was never stored.
            Assert.Equal(new Dictionary<Par, string> { [Par.Limit] = "5", [Par.Mode] = "x" }, data.GetValueParList<Par>());
        }

        [Fact]
        public void Redis_AddOrUpdate_Search_Remove()
        {
            var redis = TestStore.New().Get<IUnitOfWorkGlobal>().Redis;
            // Code is the key: Search and Remove are given only the code.
            redis.AddOrUpdate(new RedisEnt.Root { Code = "k", Value = "v1" });
            Assert.Equal("v1", redis.Search(new RedisModel.RootSearch { Code = "k" })?.Value);

            // Remove gets a new entity carrying just the code, so the stored record is matched by
            // code, not by instance.
            redis.Remove(new RedisEnt.Root { Code = "k" });
            Assert.Null(redis.Search(new RedisModel.RootSearch { Code = "k" }));
        }
    }
}
