using DRADANOR.LibDomain.Attributes;
using System.Reflection;

namespace DRADANOR.LibDomain.Types
{
    /// <summary>
    /// Kinds of database; each member carries its connection template.
    /// </summary>
    public enum DatabaseType
    {
        /// <summary>
        /// The JSON file store: a folder under the application's folder.
        /// </summary>
        [Database("{appPath}/{database}")]
        Json
    }

    public static class DatabaseTypeExtensions
    {
        public static DatabaseAttribute GetDatabaseAttr(this DatabaseType type)
        {
            return typeof(DatabaseType).GetField(type.ToString()).GetCustomAttribute<DatabaseAttribute>();
        }
    }
}
