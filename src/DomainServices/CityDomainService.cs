/*
 * Lists, finds and stores cities through the City repository of the lograd unit of work; each call
 * first maps the incoming model to a CityEnt, which the repository works on.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// City counterpart of the region service, with the same mapping and unit-of-work pattern.
    /// </summary>
    public class CityDomainService : ICityDomainService
    {
        private readonly IUnitOfWorkLograd _lograd;

        public CityDomainService(IUnitOfWorkLograd lograd)
        {
            _lograd = lograd;
        }

        public List<ICityEnt> Listen(ICityEnt model)
        {
            var param = model.Mapper<CityEnt>();
            var data = _lograd.City.Listen(param);

            return data;
        }
        public ICityEnt Search(ICityEnt model)
        {
            var param = model.Mapper<CityEnt>();
            // No separate lookup exists here: the first entry of the list query is taken, and null
            // comes back when nothing matches or the list is null.
            var data = _lograd.City.Listen(param)?.FirstOrDefault();
            return data;
        }

        public ICityEnt UpSert(ICityEnt model)
        {
            var param = model.Mapper<CityEnt>();
            _lograd.City.AddOrUpdate(param);
            // The caller gets the mapped CityEnt back.
            return param;
        }
    }
}
