/*
 * Delegate for a lookup from a code string to ITermEnt.Root.
 */
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.Delegates {
  public delegate ITermEnt.Root FuncGetTerm(string code);
}
