/*
 * Holds the application's single IServiceProvider so code without constructor injection can
 * resolve services after startup.
 */
using System;

namespace PeltaZa
{
    public sealed class ServiceProviderSingleton
    {
        private static readonly Lazy<ServiceProviderSingleton> _instance =
            new(() => new ServiceProviderSingleton());

        public static ServiceProviderSingleton Instance => _instance.Value;

        public IServiceProvider ServiceProvider { get; private set; }

        private ServiceProviderSingleton()
        {
           
        }

        /// <summary>
        /// Accepts the provider once, and a second call throws InvalidOperationException; passing
        /// null leaves it unset, so a later call can still succeed.
        /// </summary>
        public void Initialize(IServiceProvider serviceProvider)
        {
            if (ServiceProvider == null)
            {
                ServiceProvider = serviceProvider;
                return;
            }
            throw new InvalidOperationException("ServiceProvider has already been initialized.");
        }
    }
}
