/*
 * Repository contract over RegionEnt whose Listen and Search both take an IRegionEnt as request.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IRegionRepository : IAbstractRepository<RegionEnt> {
    public List<IRegionEnt> Listen(IRegionEnt request);
    public IRegionEnt Search(IRegionEnt request);
  }
}
