/*
 * Delegate that maps an environment string to an ITenantEnt.Root.
 */
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.Delegates {
  public delegate ITenantEnt.Root FuncGetTenant(string environment);
}
