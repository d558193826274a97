/*
 * Checks the mock IBackupWorkerService through the same registration a caller uses, with logging
 * routed into a recorder instead of the console. xUnit builds a new instance of the class for
 * every test, so each test gets its own container and an empty recorder. The read tests check
 * counts, identifier formats and dates. The send tests check that exactly one information entry
 * was logged, that it starts with the method name and that it holds the payload's identifier.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Mimic.Abstractions.IServices;
using Mimic.Abstractions.Models.Dto;
using Mimic.Mock.Extents;
using Mimic.Mock.Fakables;
using Mimic.Mock.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Mimic.Mock.Tests
{
    /// <summary>
    /// The service's jobs, resolved from the container as a caller builds it.
    /// </summary>
    public class BackupWorkerServiceTests
    {
        /// <summary>
        /// Receives every log entry written while the test runs; AssertLogged reads it.
        /// </summary>
        private readonly RecordingLoggerProvider recorder = new();
        private readonly ServiceProvider provider;
        private readonly IBackupWorkerService service;

        public BackupWorkerServiceTests()
        {
            provider = new ServiceCollection()
                .AddLogging(builder => builder.AddProvider(recorder))
                .RegisterMockBackupWorker()
                .BuildServiceProvider();
            service = provider.GetRequiredService<IBackupWorkerService>();
        }

        [Fact]
        public void RegistrationSharesOneMockService()
        {
            Assert.IsType<MockBackupWorkerService>(service);
            // Resolving the interface a second time must return the same instance, so the
            // registration shares one service for the whole container.
            Assert.Same(service, provider.GetRequiredService<IBackupWorkerService>());
        }

        [Fact]
        public async Task GetLastInfoBackupGivesTwentyToHundredDistinctItems()
        {
            var items = (await service.GetLastInfoBackup()).ToList();

            Assert.InRange(items.Count, 20, 100);
            // The number of distinct identifiers equals the item count only if no identifier
            // repeats.
            Assert.Equal(items.Count, items.Select(i => i.Identifiant).Distinct().Count());
            Assert.All(items, i => Assert.False(string.IsNullOrEmpty(i.Name)));
        }

        [Fact]
        public async Task GetLastInfoBackupByIdGivesOneItem()
        {
            // The argument is an arbitrary string; the test checks only that the returned
            // identifier parses as a GUID.
            var item = await service.GetLastInfoBackup("id");

            Assert.True(Guid.TryParse(item.Identifiant, out _));
        }

        [Fact]
        public async Task GetDetailLastInfoBackupStartsTodayWithStepsAtTheSameStart()
        {
            var today = DateTime.UtcNow.Date;
            var detail = await service.GetDetailLastInfoBackup("id");

            // The start must fall within today in UTC. The lower bound is taken before the call
            // and the upper bound after it, so a call that crosses midnight still passes.
            Assert.InRange(detail.StartTicks, today.Ticks, DateTime.UtcNow.Date.AddDays(1).Ticks - 1);
            // The run lasts from zero up to just under 24 hours.
            Assert.InRange(detail.StopTicks - detail.StartTicks, 0, TimeSpan.FromHours(24).Ticks - 1);
            Assert.InRange(detail.FileInfoResults.Count(), 1, 10);
            Assert.All(detail.FileInfoResults, step => Assert.Equal(detail.StartTicks, step.StartTicks));
        }

        [Fact]
        public async Task GetHistoriquesGoesBackOneDayEachItem()
        {
            var history = (await service.GetHistoriques("id")).ToList();

            Assert.InRange(history.Count, 20, 100);
            for (int i = 1; i < history.Count; i++)
            {
                // Each item starts exactly one day (TimeSpan.FromDays(1).Ticks) before the one
                // before it.
                Assert.Equal(TimeSpan.FromDays(1).Ticks, history[i - 1].StartTicks - history[i].StartTicks);
            }
        }

        [Fact]
        public async Task GetDisplayInfoGivesWorkersWithOneToFiveTags()
        {
            var workers = (await service.GetDisplayInfo()).ToList();

            Assert.InRange(workers.Count, 20, 100);
            Assert.All(workers, w => Assert.InRange(w.Tags.Count, 1, 5));
        }

        [Fact]
        public async Task GetDisplayInfoByIdGivesOneWorker()
        {
            var worker = await service.GetDisplayInfo("id");

            Assert.True(Guid.TryParse(worker.Identifiant, out _));
            Assert.InRange(worker.Tags.Count, 1, 5);
        }

        [Fact]
        public async Task RunningStatutLogsItsPayload()
        {
            var state = FakeFactory.FakeOne<RunningStateBackupWorker, RunningStateBackupWorkerFakable>();
            await service.RunningStatut(state);

            AssertLogged("RunningStatut", state.Identifiant);
        }

        [Fact]
        public async Task SendBackupResultLogsItsPayload()
        {
            var result = FakeFactory.FakeOne<BackupResult, BackupResultFakable>();
            await service.SendBackupResult(result);

            AssertLogged("SendBackupResult", result.Identifiant);
        }

        [Fact]
        public async Task UpdateInfoBackupWorkerLogsItsPayload()
        {
            var worker = await service.GetDisplayInfo("id");
            await service.UpdateInfoBackupWorker(worker);

            AssertLogged("UpdateInfoBackupWorker", worker.Identifiant);
        }

        private void AssertLogged(string name, string identifiant)
        {
            // Assert.Single fails when the service logs nothing or logs more than once.
            var entry = Assert.Single(recorder.Entries);
            Assert.Equal(LogLevel.Information, entry.Level);
            // For example, a RunningStatut call must log a message beginning with
            // "RunningStatut{".
            Assert.StartsWith(name + "{", entry.Message);
            Assert.Contains(identifiant, entry.Message);
        }
    }
}
