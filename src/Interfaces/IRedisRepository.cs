/*
 * Repository contract over RedisEnt.Root; Listen takes a list of codes, and Search takes a single
 * code.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Interfaces {
  public interface IRedisRepository : IAbstractRepository<RedisEnt.Root> {
    public List<IRedisEnt.Root> Listen(IRedisEnt.RootListen request);
    public IRedisEnt.Root Search(IRedisEnt.RootSearch request);
  }
}
