using Microsoft.Extensions.DependencyInjection;

namespace DRADANOR.LibDomain.Extensions
{
    /// <summary>
    /// Registration of a service with its implementation, a new instance for each request.
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddInstall<TService, TImpl>(this IServiceCollection service)
            where TService : class
            where TImpl : class, TService
        {
            return service.AddTransient<TService, TImpl>();
        }
    }
}
