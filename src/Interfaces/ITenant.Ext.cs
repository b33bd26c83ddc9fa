/*
 * Extension methods for tenant records. SetDefault fills the environment, database, credentials
 * and instance from the environ:* configuration keys. The Validate overloads check the required
 * fields. GetConnectionString fills the database type's Uri template, using GetDatabase to replace
 * "{amb}" with Environment first. GetInstance tags an instance with a "@@" prefix, which
 * IsInstanceUri and GetInstanceUri later recognize and resolve through GetUri. Queries filter and
 * look up by Environment.
 */
using DRADANOR.LibDomain.Exts;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Models;
using System.Linq;
using DRADANOR.LibDomain.Types;
using DRADANOR.LibDomain.Utils;
using Microsoft.Extensions.Configuration;


namespace DRADANOR.LibManager.Interfaces
{

    public static class ITenantEntExtensions
    {

        #region Load


        /// <summary>
        /// Overwrites the passed tenant's fields from configuration built on each call. Missing
        /// keys become null, and the same instance is returned.
        /// </summary>
        public static ITenantEnt.Root SetDefault(this ITenantEnt.Root tenant)
        {
            IConfiguration conf = ConfigFile.Build().GetConfigBuild();

            tenant.Environment = conf["environ:environment"];
            tenant.Database = conf["environ:database"];
            tenant.Username = conf["environ:username"];
            tenant.Password = conf["environ:password"];
            tenant.Instance = conf["environ:instance"];

            return tenant;
        }

        #endregion

        #region Validate

        /// <summary>
        /// A listen request needs only to exist, because its environment list is optional.
        /// </summary>
        public static void Validate(this ITenantEnt.RootListen tenant) {
            CheckUtil.NotNull(tenant, "tenant");
        }

        public static void Validate(this ITenantEnt.RootSearch tenant)
        {
            CheckUtil.NotNull(tenant, "tenant");
            CheckUtil.NotEmpty(tenant.Environment, nameof(ITenantEnt.RootSearch.Environment));
        }

        /// <summary>
        /// Database and Instance are not required here. GetDatabase still reads Database, so it
        /// needs Database set.
        /// </summary>
        public static void Validate(this ITenantEnt.Root tenant)
        {
            CheckUtil.NotNull(tenant, "tenant");

            CheckUtil.NotEmpty(tenant.Environment, nameof(ITenantEnt.Root.Environment));
            CheckUtil.NotEmpty(tenant.Username, nameof(ITenantEnt.Root.Username));
            CheckUtil.NotEmpty(tenant.Password, nameof(ITenantEnt.Root.Password));
        }
        #endregion

        #region Instance

        /// <summary>
        /// The database type's Uri template, with the host Uri (the "host:uri" setting) in "{host}".
        /// </summary>
        public static string GetConnectionString(this ITenantEnt.Root tenant, TenantType tenantType = TenantType.Db)
        {
            var uri = HostExtensions.BaseHost.Uri;

            // The tenant type chooses which database type definition, and so which Uri template,
            // is used. When no type is passed it defaults to TenantType.Db.
            var databaseType = tenant.GetDatabaseTypeDef(tenantType);
            var databaseAttr = databaseType.GetDatabaseAttr();

            // "{host}" is filled with the host Uri; "{database}" takes GetDatabase(). Example:
            // "db={database};u={username}" with Database "main_{amb}", Environment "prod",
            // Username "app" becomes "db=main_prod;u=app".
            var result = databaseAttr.Uri
                            .Replace("{database}", tenant.GetDatabase())     
                            .Replace("{username}", tenant.Username)
                            .Replace("{password}", tenant.Password)
                            .Replace("{host}", uri);

            // PathUtil.GetPath runs only when the text still contains "{appPath}" after all the
            // other replacements.
            if (result.Contains("{appPath}"))
                result = result.Replace("{appPath}", PathUtil.GetPath());

            return result;
        }


        public static string GetInstance(this ITenantEnt.Root tenant)
        {
            // An empty Instance gives null instead of a bare "@@".
            var result = tenant.Instance.NotEmpty()
                       ? $"@@{tenant.Instance}" : null;

            return result;
        }

        public static bool IsInstanceUri(this string instance)
        {
            // A null string gives false instead of throwing.
            var result = instance?.StartsWith("@@") ?? false;
            return result;
        }

        public static string GetInstanceUri(this string instance) { 
            // Strings without the "@@" prefix, including null, are returned unchanged.
            if (!instance.IsInstanceUri()) return instance;

            var itens = instance.GetPartes("@@");
            var host = itens.GetItem(1);
            var result = host.GetUri();

            return result;
        }

        #endregion

        #region SQL Database

        public static string GetDatabase(this ITenantEnt.Root tenant)
        {
            // A Database without "{amb}" is returned as it is. Database must not be null, because
            // Contains is called on it.
            var result = tenant.Database;

            if (result.Contains("{amb}"))
                result = result.Replace("{amb}", tenant.Environment);
             
            return result;
        }
        #endregion

        #region QUERY

        public static IQueryable<ITenantEnt.Root> SetQueryAll(this IQueryable<ITenantEnt.Root> query, ITenantEnt.RootListen request)
        {

            // Keeps tenants whose Environment appears in the list. An empty list adds no filter.
            if (request.EnvironmentList.NotEmpty())
                query = query.Where(x => request.EnvironmentList.Contains(x.Environment));

            return query;
        }

        public static IQueryable<ITenantEnt.Root> SetQueryAll(this IQueryable<ITenantEnt.Root> query, ITenantEnt.RootSearch request)
        {

            if (request.Environment.NotEmpty())
                query = query.Where(x => x.Environment.Equals(request.Environment));

            return query;
        }

        public static IQueryable<ITenantEnt.Root> SetQueryKey(this IQueryable<ITenantEnt.Root> query, ITenantEnt.Root request)
        {
            // Environment alone is the key, so a key lookup finds the tenants of one environment.
            return query.Where(x => x.Environment.Equals(request.Environment)); 
        }

        public static bool IsFilterExpr(this ITenantEnt.Root query, IExprFilter filter)
        {
            // An expression matches when it appears in Environment or in the raw Database text,
            // before "{amb}" is replaced.
            return filter.exprList.Any(a => query.Environment.IsContainsAct(a) 
                                    | query.Database.IsContainsAct(a));
        }
        #endregion

    }
}
