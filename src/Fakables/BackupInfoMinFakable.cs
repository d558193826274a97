/*
 * Builds Bogus rules for BackupInfoMin with a random word name, a fresh GUID identifier, and an
 * error state and a running state, each picked at random from its enum; no time fields are set.
 */
using System;
using Mimic.Abstractions.Models.Dto;
using Mimic.Abstractions.Models.Enums;
using Bogus;


namespace Mimic.Mock.Fakables
{
    public class BackupInfoMinFakable : IFakableClass<BackupInfoMin>
    {
        public Faker<BackupInfoMin> GetModelFaker(DateTime? dateTime = null)
        {
            var faker = new Faker<BackupInfoMin>();

            faker.RuleFor(m => m.Name, f => f.Lorem.Word());
            faker.RuleFor(m => m.Identifiant, f => Guid.NewGuid().ToString());
            faker.RuleFor(m => m.ErrorState, f => f.Random.Enum<EErrorState>());

            faker.RuleFor(m => m.RunningState, f => f.Random.Enum<ERunningStateBackupWorker>());

            return faker;
        }
    }
}
