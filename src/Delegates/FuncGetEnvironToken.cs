/*
 * Like FuncGetEnviron, returns IEnvironEnt.Root, but takes a token code.
 */
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.Delegates {
  public delegate IEnvironEnt.Root FuncGetEnvironToken(string tokenCode);
}
