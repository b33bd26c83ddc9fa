using Microsoft.Extensions.Configuration;

namespace DRADANOR.LibDomain.Utils
{
    /// <summary>
    /// A settings file in the application's folder; AppSettings is appsettings.json.
    /// </summary>
    public class ConfigFile
    {
        public string FileName { get; set; }

        public static ConfigFile AppSettings => Build();

        public static ConfigFile Build(string fileName = "appsettings.json")
        {
            return new ConfigFile { FileName = fileName };
        }
    }

    public static class ConfigFileExtensions
    {
        /// <summary>
        /// The configuration read from the file; a missing file gives an empty configuration.
        /// </summary>
        public static IConfiguration GetConfigBuild(this ConfigFile file)
        {
            return new ConfigurationBuilder()
                .SetBasePath(PathUtil.GetPath())
                .AddJsonFile(file.FileName, optional: true)
                .Build();
        }
    }
}
