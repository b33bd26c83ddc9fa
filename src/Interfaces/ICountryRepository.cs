/*
 * Repository contract over CountryEnt whose Listen and Search both take an ICountryEnt as request.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface ICountryRepository : IAbstractRepository<CountryEnt> {
    public List<ICountryEnt> Listen(ICountryEnt request);
    public ICountryEnt Search(ICountryEnt request);
  }
}
