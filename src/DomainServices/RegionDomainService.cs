/*
 * Converts each incoming region model to a RegionEnt through Mapper and passes it to the Region
 * repository of the injected unit of work, to list matches, pick one or insert-or-update.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace DRADANOR.LibManager.DomainServices
{
    public class RegionDomainService : IRegionDomainService
    {
        private readonly IUnitOfWorkLograd _lograd;

        public RegionDomainService(IUnitOfWorkLograd lograd)
        {
            _lograd = lograd;
        }

        public List<IRegionEnt> Listen(IRegionEnt model)
        {
            var param = model.Mapper<RegionEnt>();
            var data = _lograd.Region.Listen(param);

            return data;
        }
        public IRegionEnt Search(IRegionEnt model)
        {
            var param = model.Mapper<RegionEnt>();
            // Reuses the Listen query and keeps its first entry; the result is null when Listen
            // returns null or an empty list.
            var data = _lograd.Region.Listen(param)?.FirstOrDefault();
            return data;
        }

        public IRegionEnt UpSert(IRegionEnt model)
        {
            var param = model.Mapper<RegionEnt>();
            _lograd.Region.AddOrUpdate(param);
            return param;
        }
    }
}
