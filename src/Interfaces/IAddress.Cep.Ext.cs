/*
 * Extension methods for postal-code records. They narrow an IQueryable to the request's filled
 * fields or to its Cep key, test whether a request has a usable Cep, and normalize Cep, City and
 * Street in place. Those fields are changed on the object that is passed in.
 */
using DRADANOR.LibDomain.Exts;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Models;
using System.Linq;

namespace DRADANOR.LibManager.Interfaces
{

    public static class CepEntExtensions
    {
        #region QUERY

        /// <summary>
        /// Each filled request field adds one equality Where, and empty fields add nothing, so an
        /// all-empty request returns the query unchanged. Street is never used as a filter.
        /// </summary>
        public static IQueryable<ICepEnt> SetQueryAll(this IQueryable<ICepEnt> query, ICepEnt request)
        {

            if (request.Cep.NotEmpty())
                query = query.Where(x => x.Cep.Equals(request.Cep));

            if (request.City.NotEmpty())
                query = query.Where(x => x.City.Equals(request.City));

            if (request.State.NotEmpty())
                query = query.Where(x => x.State.Equals(request.State));

            if (request.Ibge.NotEmpty())
                query = query.Where(x => x.Ibge.Equals(request.Ibge));

            if (request.Ddd.NotEmpty())
                query = query.Where(x => x.Ddd.Equals(request.Ddd)); 

            return query;
        }

        public static IQueryable<ICepEnt> SetQueryKey(this IQueryable<ICepEnt> query, ICepEnt request)
        {
            return query.Where(x => x.Cep.Equals(request.Cep)); 
        }

        #endregion

        public static bool IsValid(this ICepEnt request) {
            // A null request gives false instead of throwing. Otherwise the result is whether Cep
            // is filled.
            return request?.Cep.NotEmpty() ?? false;
        }

        /// <summary>
        /// Cep is normalized the same way in both adjust methods. This one uses AjustAlfa for City
        /// and Street, while AjustCep uses AjustWord. Null fields stay null because of the ?.
        /// operator.
        /// </summary>
        public static void AjustAll(this ICepEnt request)
        {
            request.Cep = request.Cep?.AjustCep();
            request.City = request.City?.AjustAlfa();
            request.Street = request.Street?.AjustAlfa();
        }

        public static void AjustCep(this ICepEnt request)
        {
            request.Cep = request.Cep?.AjustCep();
            request.City = request.City?.AjustWord();
            request.Street = request.Street?.AjustWord();
        }

        public static bool IsCepValidEndZero(this string value) {
            // The non-short-circuit & always evaluates both sides. The result is true only when
            // ToLong of SoDigitos() is above zero and the raw string ends in "000". A non-null
            // value is required because EndsWith is called on it directly.
            return value.SoDigitos().ToLong() > 0 & value.EndsWith("000");
        }
    }
}
