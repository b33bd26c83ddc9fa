/*
 * Delegate for a lookup from a code string to IBranchEnt.Root.
 */
using DRADANOR.LibManager.Interfaces;
namespace DRADANOR.LibManager.Delegates {
  public delegate IBranchEnt.Root FuncGetBranch(string code);
}
