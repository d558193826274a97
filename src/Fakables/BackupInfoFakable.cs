/*
 * Builds Bogus rules for BackupInfo: a random word name, a fresh GUID, random error and running
 * states, start ticks from the given date or the current UTC time, and one to ten step results
 * made by BackupStepResultFakable from that same base date.
 */
using System;
using Mimic.Abstractions.Models.Dto;
using Mimic.Abstractions.Models.Enums;
using Bogus;


namespace Mimic.Mock.Fakables
{
    public class BackupInfoFakable : IFakableClass<BackupInfo>
    {
        public Faker<BackupInfo> GetModelFaker(DateTime? dateTime = null)
        {
            var faker = new Faker<BackupInfo>();

            faker.RuleFor(m => m.Name, f => f.Lorem.Word());
            faker.RuleFor(m => m.Identifiant, f => Guid.NewGuid().ToString());
            faker.RuleFor(m => m.ErrorState, f => f.Random.Enum<EErrorState>());

            faker.RuleFor(m => m.RunningState, f => f.Random.Enum<ERunningStateBackupWorker>());
            var dateBase = dateTime ?? DateTime.UtcNow;

            var dateFaker = new Faker("en");
            // This duration is drawn once per call, so every object from this faker has the same
            // gap of up to 24 hours between StartTicks and StopTicks.
            var duration = dateFaker.Date.Timespan(TimeSpan.FromHours(24));

            faker.RuleFor(m => m.StartTicks, f => dateBase.Ticks);
            faker.RuleFor(m => m.StopTicks, f => dateBase.Add(duration).Ticks);

            faker.RuleFor(m => m.FileInfoResults, f => f.Make(f.Random.Int(1, 10), () => 
            {
                return MakeBackupStepResult(dateBase);
            }));

            return faker;
        }

        private BackupStepResult MakeBackupStepResult(DateTime dateBase)
        {
            return new BackupStepResultFakable().GetModelFaker(dateBase).Generate();
        }
    }
}
