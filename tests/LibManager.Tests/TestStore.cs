/*
 * Builds a service provider the way a host does, over a folder that a test passes in or gets
 * fresh, and adds Get as a short form of GetRequiredService.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using DRADANOR.LibManager;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.IO;

namespace DRADANOR.LibManager.Tests
{
    /// <summary>
    /// A container joined as a host joins it: the three file-store contexts over one folder, the
    /// notifications class and AddLibManager.
    /// </summary>
    public static class TestStore
    {
        /// <summary>
        /// A GUID without hyphens under the temp folder gives each call a folder of its own, so
        /// tests don't share records.
        /// </summary>
        public static string NewFolder() => Path.Combine(Path.GetTempPath(), "libmanager-tests", Guid.NewGuid().ToString("N"));

        public static IServiceProvider New(string root = null)
        {
            // With no root, each provider gets a new folder; passing the same root lets a second
            // provider read what the first one wrote.
            root ??= NewFolder();
            var services = new ServiceCollection();
            // The three contexts are registered as single instances, so every service in one
            // provider shares the same contexts.
            services.AddSingleton<IDbContextLogin>(new DbContextLogin(root));
            services.AddSingleton<IDbContextData>(new DbContextData(root));
            services.AddSingleton<IDbContextGlobal>(new DbContextGlobal(root));
            services.AddSingleton<IDomainNotifications, DomainNotifications>();
            // AddLibManager adds the domain services and units of work that the tests resolve;
            // only the contexts and notifications are registered here.
            services.AddLibManager();
            return services.BuildServiceProvider();
        }

        /// <summary>
        /// Throws when T isn't registered, so a missing registration fails the test at once instead
        /// of giving null.
        /// </summary>
        public static T Get<T>(this IServiceProvider provider) => provider.GetRequiredService<T>();
    }
}
