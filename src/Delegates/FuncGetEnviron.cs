/*
 * Delegate that resolves a client id string to an IEnvironEnt.Root.
 */
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.Delegates {
  public delegate IEnvironEnt.Root FuncGetEnviron(string clientId);
}
