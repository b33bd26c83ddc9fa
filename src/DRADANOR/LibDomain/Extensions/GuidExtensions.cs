using DRADANOR.LibDomain.Utils;
using System;
using System.Security.Cryptography;

namespace DRADANOR.LibDomain.Extensions
{
    /// <summary>
    /// New identifiers and the keys made from them.
    /// </summary>
    public static class GuidExtensions
    {
        /// <summary>
        /// A new guid as 32 hex digits.
        /// </summary>
        public static string GetGuid() => Guid.NewGuid().ToString("N");

        /// <summary>
        /// An access key: the guid, a dot and the hash of the guid with the name.
        /// </summary>
        public static string GetChave(this string guid, string name) => guid + "." + (guid + name).GetMd5();
    }

    /// <summary>
    /// Short codes for short links.
    /// </summary>
    public static class ChaveEntExtensions
    {
        public static string GetChaveEnt() => SecretKeyGenerator.GenereCode(8);
    }

    /// <summary>
    /// Random codes and passwords.
    /// </summary>
    public static class SecretKeyGenerator
    {
        private const string _code = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        private const string _pass = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789@#$%&*";

        public static string GenereCode(int size) => RandomNumberGenerator.GetString(_code, size);

        public static string GenerePass(int size) => RandomNumberGenerator.GetString(_pass, size);
    }

    /// <summary>
    /// The host that the application's services are reached at.
    /// </summary>
    public static class HostExtensions
    {
        public static class BaseHost
        {
            /// <summary>
            /// The "host:uri" setting, or null when no host is configured.
            /// </summary>
            public static string Uri => ConfigFile.AppSettings.GetConfigBuild()["host:uri"];
        }

        /// <summary>
        /// The host name as an absolute uri, e.g. "srv01" gives "http://srv01/".
        /// </summary>
        public static string GetUri(this string host) => new UriBuilder(host).Uri.ToString();
    }
}
