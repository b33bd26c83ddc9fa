/*
 * Repository contract over CepEnt that uses ICepEnt both as request and as result.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface ICepRepository : IAbstractRepository<CepEnt> {
    public List<ICepEnt> Listen(ICepEnt request);
    public ICepEnt Search(ICepEnt request);
  }
}
