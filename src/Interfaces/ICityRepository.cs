/*
 * Repository contract over CityEnt whose Listen and Search both take an ICityEnt as request.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface ICityRepository : IAbstractRepository<CityEnt> {
    public List<ICityEnt> Listen(ICityEnt request);
    public ICityEnt Search(ICityEnt request);
  }
}
