/*
 * Builds a service container with console logging and the mock backup worker registration,
 * resolves IBackupWorkerService from it and prints a one-line summary of each read call. The
 * identifier of the first listed backup feeds the by-id calls. The first listed worker is fetched
 * again by id and passed back to UpdateInfoBackupWorker, after freshly faked payloads go to the
 * other two send calls.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Mimic.Abstractions.IServices;
using Mimic.Abstractions.Models.Dto;
using Mimic.Mock.Extents;
using Mimic.Mock.Fakables;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Mimic.Mock.Example
{
    /// <summary>
    /// Registers the mock as a caller does, calls each method once and prints what comes back.
    /// </summary>
    public static class Program
    {
        public static async Task Main()
        {
            // The using block disposes the provider, and the services it created, once the calls
            // finish.
            using (var provider = new ServiceCollection()
                .AddLogging(builder => builder.AddConsole())
                .RegisterMockBackupWorker()
                .BuildServiceProvider())
            {
                var service = provider.GetRequiredService<IBackupWorkerService>();

                var backups = (await service.GetLastInfoBackup()).ToList();
                // Indexing the first item assumes a non-empty list; the tests expect 20 to 100
                // items here.
                Console.WriteLine($"GetLastInfoBackup: {backups.Count} backups, first {backups[0].Name} ({backups[0].Identifiant})");

                var id = backups[0].Identifiant;
                var backup = await service.GetLastInfoBackup(id);
                Console.WriteLine($"GetLastInfoBackup(id): {backup.Name}, {backup.ErrorState}, {backup.RunningState}");

                var detail = await service.GetDetailLastInfoBackup(id);
                Console.WriteLine($"GetDetailLastInfoBackup(id): {detail.Name}, {Utc(detail.StartTicks)} to {Utc(detail.StopTicks)}, {detail.FileInfoResults.Count()} steps");

                var history = (await service.GetHistoriques(id)).ToList();
                // Each history item starts one day before the previous one, so index 0 is the
                // newest run and the last index (^1) the oldest.
                Console.WriteLine($"GetHistoriques(id): {history.Count} runs, from {Utc(history[0].StartTicks)} back to {Utc(history[^1].StartTicks)}");

                var workers = (await service.GetDisplayInfo()).ToList();
                Console.WriteLine($"GetDisplayInfo: {workers.Count} workers, first {workers[0].Name} with {workers[0].Tags.Count} tags");

                var worker = await service.GetDisplayInfo(workers[0].Identifiant);
                Console.WriteLine($"GetDisplayInfo(id): {worker.Name}, tags {string.Join(" | ", worker.Tags.Values)}");

                // These payloads are new fakes from FakeFactory, not items returned by the
                // service.
                await service.RunningStatut(FakeFactory.FakeOne<RunningStateBackupWorker, RunningStateBackupWorkerFakable>());
                await service.SendBackupResult(FakeFactory.FakeOne<BackupResult, BackupResultFakable>());
                await service.UpdateInfoBackupWorker(worker);
            }
        }

        /// <summary>
        /// Ticks are read as UTC because the DTOs store UTC ticks; the quoted 'UTC' in the format
        /// is printed as literal text.
        /// </summary>
        private static string Utc(long ticks) => new DateTime(ticks, DateTimeKind.Utc).ToString("yyyy-MM-dd HH:mm:ss 'UTC'");
    }
}
