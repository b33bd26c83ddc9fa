/*
 * Delegate taking a code and a document, returning IPersonEnt.Root.
 */
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.Delegates {
  public delegate IPersonEnt.Root FuncGetPerson(string code, string document);
}
