using DRADANOR.LibDomain.Types;
using System;

namespace DRADANOR.LibDomain.Attributes
{
    /// <summary>
    /// Tells which tenant a unit of work belongs to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TenantAttribute : Attribute
    {
        public TenantType TenantType { get; }
        public TenantAttribute(TenantType tenantType) { TenantType = tenantType; }
    }
}
