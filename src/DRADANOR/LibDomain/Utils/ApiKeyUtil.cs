using System.Text.RegularExpressions;

namespace DRADANOR.LibDomain.Utils
{
    /// <summary>
    /// API keys have the shape that GetChave makes: a 32-digit hex guid, a dot and a 32-digit hex
    /// hash.
    /// </summary>
    public static class ApiKeyUtil
    {
        public static bool Valide(string apiKey)
        {
            return apiKey != null && Regex.IsMatch(apiKey, "^[0-9a-f]{32}\\.[0-9a-f]{32}$");
        }
    }
}
