using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Utils;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace DRADANOR.LibDomain.Repositories
{
    /// <summary>
    /// Document store over JSON files: a folder per context under the root folder that the
    /// "store:path" setting names (relative to the application's folder), and a file per entity
    /// type named by its [FileName]. Every write is saved at once.
    /// </summary>
    public class DbContextJson : IDbContext
    {
        private static readonly object _lock = new();
        private static readonly JsonSerializerOptions _options = new() { WriteIndented = true };

        public string Folder { get; }

        /// <summary>
        /// A null root takes the folder of the "store:path" setting.
        /// </summary>
        public DbContextJson(string name, string root = null)
        {
            root ??= Path.Combine(PathUtil.GetPath(), ConfigFile.AppSettings.GetConfigBuild()["store:path"]);
            Folder = Path.Combine(root, name);
        }

        /// <summary>
        /// The records of the file, queried with a database's null semantics: a comparison with a
        /// missing value is false.
        /// </summary>
        public IQueryable<T> GetListAll<T>()
        {
            var list = Load<T>().AsQueryable();
            return new StoreQuery<T>(new StoreQueryProvider(list.Provider), list.Expression);
        }

        /// <summary>
        /// Replaces the stored record that equals the entity, or appends it.
        /// </summary>
        public void AddOrUpdate<T>(T entity)
        {
            lock (_lock)
            {
                var list = Load<T>();
                var index = list.IndexOf(entity);
                if (index < 0) list.Add(entity);
                else list[index] = entity;
                Save(list);
            }
        }

        public void Remove<T>(T entity)
        {
            lock (_lock)
            {
                var list = Load<T>();
                if (list.Remove(entity)) Save(list);
            }
        }

        private string GetFile<T>()
        {
            var name = typeof(T).GetCustomAttribute<FileNameAttribute>()?.Name ?? typeof(T).Name;
            return Path.Combine(Folder, name + ".json");
        }

        private List<T> Load<T>()
        {
            var file = GetFile<T>();
            if (!File.Exists(file)) return new List<T>();
            lock (_lock) return JsonSerializer.Deserialize<List<T>>(File.ReadAllText(file), _options);
        }

        private void Save<T>(List<T> list)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(GetFile<T>(), JsonSerializer.Serialize(list, _options));
        }
    }

    /// <summary>
    /// Store of the login records, in the folder "login".
    /// </summary>
    public class DbContextLogin : DbContextJson, IDbContextLogin
    {
        public DbContextLogin(string root = null) : base("login", root) { }
    }

    /// <summary>
    /// Store of the tenant's business records, in the folder "data".
    /// </summary>
    public class DbContextData : DbContextJson, IDbContextData
    {
        public DbContextData(string root = null) : base("data", root) { }
    }

    /// <summary>
    /// Store of the records shared by every tenant, in the folder "global".
    /// </summary>
    public class DbContextGlobal : DbContextJson, IDbContextGlobal
    {
        public DbContextGlobal(string root = null) : base("global", root) { }
    }

    /// <summary>
    /// Notifications of the domain that the repositories are built with.
    /// </summary>
    public class DomainNotifications : IDomainNotifications
    {
    }
}
