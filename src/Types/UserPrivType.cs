/*
 * Lists user privilege levels as an enum that System.Text.Json reads and writes by member name,
 * not by number.
 */
using System.Text.Json.Serialization;
namespace DRADANOR.LibManager.Types
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum UserPrivType
    {
        /// <summary>
        /// Zero is NotInf, so an unset value of this enum defaults to it.
        /// </summary>
        NotInf = 0,
        Master = 1,
        Suport = 2,
        Manage = 3,
        Repres = 4,
        Seller = 5,
        Client = 6,
        Fornec = 7,
        Admini = 8,
        Operad = 9,
        Consul = 10

    }



}
