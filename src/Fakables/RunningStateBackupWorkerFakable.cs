/*
 * Builds Bogus rules for RunningStateBackupWorker with a fresh GUID identifier and a running state
 * chosen at random from ERunningStateBackupWorker.
 */
using System;
using Mimic.Abstractions.Models.Dto;
using Mimic.Abstractions.Models.Enums;
using Bogus;


namespace Mimic.Mock.Fakables
{
    public class RunningStateBackupWorkerFakable : IFakableClass<RunningStateBackupWorker>
    {
        public Faker<RunningStateBackupWorker> GetModelFaker(DateTime? dateTime = null)
        {
            var faker = new Faker<RunningStateBackupWorker>();

            faker.RuleFor(m => m.Identifiant, f => Guid.NewGuid().ToString());
            faker.RuleFor(m => m.RunningState, f => f.Random.Enum<ERunningStateBackupWorker>());

            return faker;
        }
    }
}
