/*
 * Repository contract over StateEnt whose Listen and Search both take an IStateEnt as request.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IStateRepository : IAbstractRepository<StateEnt> {
    public List<IStateEnt> Listen(IStateEnt request);
    public IStateEnt Search(IStateEnt request);
  }
}
