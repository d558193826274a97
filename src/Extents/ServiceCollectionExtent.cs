/*
 * Registers the mock backup worker as a singleton IBackupWorkerService, so every resolution shares
 * one instance and its logger.
 */
using Mimic.Abstractions.IServices;
using Mimic.Mock.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Mimic.Mock.Extents
{
    public static class ServiceCollectionExtent
    {
        public static IServiceCollection RegisterMockBackupWorker(this IServiceCollection services)
        {
            return services.AddSingleton<IBackupWorkerService, MockBackupWorkerService>();
        }
    }
}
