/*
 * Builds Bogus rules for BackupResult: a fresh GUID, a random error state, start ticks from the
 * given date or the current UTC time, and stop ticks one random duration later. It nests one to
 * ten BackupStepResult objects, each generated through BackupStepResultFakable with the same base
 * date.
 */
using System;
using Mimic.Abstractions.Models.Dto;
using Mimic.Abstractions.Models.Enums;
using Bogus;


namespace Mimic.Mock.Fakables
{
    public class BackupResultFakable : IFakableClass<BackupResult>
    {
        public Faker<BackupResult> GetModelFaker(DateTime? dateTime = null)
        {
            var faker = new Faker<BackupResult>();

            faker.RuleFor(m => m.Identifiant, f => Guid.NewGuid().ToString());
            faker.RuleFor(m => m.ErrorState, f => f.Random.Enum<EErrorState>());

            var dateBase = dateTime ?? DateTime.UtcNow;

            var dateFaker = new Faker("en");
            var duration = dateFaker.Date.Timespan(TimeSpan.FromHours(24));

            faker.RuleFor(m => m.StartTicks, f => dateBase.Ticks);
            faker.RuleFor(m => m.StopTicks, f => dateBase.Add(duration).Ticks);

            // f.Make calls the lambda once per item, so each step gets its own faker and its own
            // random duration.
            faker.RuleFor(m => m.BackupStepResults, f => f.Make(f.Random.Int(1, 10), () =>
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
