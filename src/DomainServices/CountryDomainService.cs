/*
 * Lists, finds and stores countries through the Country repository of the lograd unit of work,
 * mapping each incoming model to a CountryEnt so the repository always gets that concrete type.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Country counterpart of the region service, with the same mapping and unit-of-work pattern.
    /// </summary>
    public class CountryDomainService : ICountryDomainService
    {
        private readonly IUnitOfWorkLograd _lograd;

        public CountryDomainService(IUnitOfWorkLograd lograd)
        {
            _lograd = lograd;
        }

        public List<ICountryEnt> Listen(ICountryEnt model)
        {
            var param = model.Mapper<CountryEnt>();
            var data = _lograd.Country.Listen(param);

            return data;
        }
        public ICountryEnt Search(ICountryEnt model)
        {
            var param = model.Mapper<CountryEnt>();
            // Search is the list query cut to its first match: with no match, or a null list, it
            // returns null.
            var data = _lograd.Country.Listen(param)?.FirstOrDefault();
            return data;
        }

        public ICountryEnt UpSert(ICountryEnt model)
        {
            var param = model.Mapper<CountryEnt>();
            _lograd.Country.AddOrUpdate(param);
            // Returns the mapped CountryEnt as stored, not the model passed in.
            return param;
        }
    }
}
