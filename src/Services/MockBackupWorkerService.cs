/*
 * Stands in for IBackupWorkerService: each read call returns random data from FakeFactory, and
 * each write call logs its argument serialized as JSON. List reads produce between 20 and 100
 * items, each dated one day further back. Single-item reads produce one object dated within today.
 * No method contains an await, so each runs synchronously and hands back a task that has already
 * completed.
 */
using Mimic.Abstractions.IServices;
using Mimic.Abstractions.Models.Dto;
using Mimic.Mock.Fakables;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;

namespace Mimic.Mock.Services
{
    public class MockBackupWorkerService : IBackupWorkerService
    {
        private ILogger<MockBackupWorkerService> logger;

        public MockBackupWorkerService(ILogger<MockBackupWorkerService> logger)
        {
            this.logger = logger;
        }


        public async Task<BackupInfo> GetDetailLastInfoBackup(string identifiantBackup)
        {
            return FakeFactory.FakeOne<BackupInfo, BackupInfoFakable>();
        }

        public async Task<IEnumerable<BackupWorkerInfo>> GetDisplayInfo()
        {
            var faker = new Bogus.Faker();

            // Random.Int is inclusive at both ends, so the count runs from 20 to 100.
            return FakeFactory.Fake<BackupWorkerInfo, BackupWorkerInfoFakable>(faker.Random.Int(20, 100));
        }

        public async Task<BackupWorkerInfo> GetDisplayInfo(string identifiantBackup)
        {
            return FakeFactory.FakeOne<BackupWorkerInfo, BackupWorkerInfoFakable>();
        }

        public async Task<IEnumerable<BackupInfo>> GetHistoriques(string identifiantBackup)
        {
            var faker = new Bogus.Faker();

            // Each historical BackupInfo carries its own one to ten step results, so a single call
            // can yield up to a thousand steps.
            return FakeFactory.Fake<BackupInfo, BackupInfoFakable>(faker.Random.Int(20, 100));
        }


        public async Task<IEnumerable<BackupInfoMin>> GetLastInfoBackup()
        {
            var faker = new Bogus.Faker();

            return FakeFactory.Fake<BackupInfoMin, BackupInfoMinFakable>(faker.Random.Int(20, 100));
        }

        public async Task<BackupInfoMin> GetLastInfoBackup(string identifiantBackup)
        {
            return FakeFactory.FakeOne<BackupInfoMin, BackupInfoMinFakable>();
        }

        public async Task RunningStatut(RunningStateBackupWorker runningStateBackup)
        {
            // The method name is joined to the JSON with no separator, as in RunningStatut{...},
            // and this log call is the method's only effect.
            this.logger.Log(LogLevel.Information, "RunningStatut" + JsonSerializer.Serialize(runningStateBackup));
        }

        public async Task SendBackupResult(BackupResult backupWorkerResult)
        {
            this.logger.Log(LogLevel.Information, "SendBackupResult" + JsonSerializer.Serialize(backupWorkerResult));
        }

        public async Task UpdateInfoBackupWorker(BackupWorkerInfo infoBackup)
        {
            this.logger.Log(LogLevel.Information, "UpdateInfoBackupWorker" + JsonSerializer.Serialize(infoBackup));
        }
    }
}
