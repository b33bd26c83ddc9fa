/*
 * Mirrors the region service for states: each call maps the model to a StateEnt and delegates to
 * the unit of work's State repository.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace DRADANOR.LibManager.DomainServices
{
    public class StateDomainService : IStateDomainService
    {
        private readonly IUnitOfWorkLograd _lograd;

        public StateDomainService(IUnitOfWorkLograd lograd)
        {
            _lograd = lograd;
        }

        public List<IStateEnt> Listen(IStateEnt model)
        {
            var param = model.Mapper<StateEnt>();
            var data = _lograd.State.Listen(param);

            return data;
        }
        public IStateEnt Search(IStateEnt model)
        {
            var param = model.Mapper<StateEnt>();
            // The null-conditional makes a null list from Listen come back as null instead of
            // throwing.
            var data = _lograd.State.Listen(param)?.FirstOrDefault();
            return data;
        }

        public IStateEnt UpSert(IStateEnt model)
        {
            var param = model.Mapper<StateEnt>();
            _lograd.State.AddOrUpdate(param);
            // Returns the mapped StateEnt that was handed to AddOrUpdate, not the caller's
            // original model.
            return param;
        }
    }
}
