namespace DRADANOR.LibDomain.Types
{
    /// <summary>
    /// The tenants that units of work and connection strings are made for.
    /// </summary>
    public enum TenantType
    {
        Db,
        Data,
        Global,
        Manager,
        External
    }
}
