using DRADANOR.LibDomain.Types;

namespace DRADANOR.LibDomain.Exts
{
    /// <summary>
    /// Default database of a tenant's record.
    /// </summary>
    public static class DatabaseExts
    {
        /// <summary>
        /// Every tenant type is kept in the JSON file store.
        /// </summary>
        public static DatabaseType GetDatabaseTypeDef(this object tenant, TenantType tenantType)
        {
            return DatabaseType.Json;
        }
    }
}
