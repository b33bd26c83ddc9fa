/*
 * Repository contract over ParamEnt.Root; Listen takes a list of codes, and Search takes a single
 * Code.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IParamRepository : IAbstractRepository<ParamEnt.Root> {
    public List<IParamEnt.Root> Listen(IParamEnt.RootListen request);
    public IParamEnt.Root Search(IParamEnt.RootSearch request);
  }
}
