/*
 * Delegate taking code, email, group and a special flag, returning IUserEnt.Root.
 */
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.Delegates {
  public delegate IUserEnt.Root FuncGetUser(string code, string email, string group, bool special);
}
