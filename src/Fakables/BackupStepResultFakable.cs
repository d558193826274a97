/*
 * Builds Bogus rules for one backup step: a random file name, a lorem sentence as info, a file
 * size from 1,000 to 25,000,000,000, a random error state and backup type, and start and stop
 * ticks.
 */
using System;
using Mimic.Abstractions.Models.Dto;
using Mimic.Abstractions.Models.Enums;
using Bogus;

namespace Mimic.Mock.Fakables
{
    public class BackupStepResultFakable : IFakableClass<BackupStepResult>
    {
        public Faker<BackupStepResult> GetModelFaker(DateTime? dateTime = null)
        {
            var faker = new Faker<BackupStepResult>();

            faker.RuleFor(m => m.FileName, f => f.System.FileName());
            faker.RuleFor(m => m.Infos, f => f.Lorem.Sentence());
            faker.RuleFor(m => m.FileSize, f => f.Random.Long(1000, 25000000000));
            faker.RuleFor(m => m.ErrorState, f => f.Random.Enum<EErrorState>());
            faker.RuleFor(m => m.BackupType, f => f.Random.Enum<EBackupType>());

            var dateBase = dateTime ?? DateTime.UtcNow;

            var dateFaker = new Faker("en");
            // There is one duration per faker: with a base of 10:00 and a drawn 3 h, every step
            // generated from this faker starts at 10:00 and stops at 13:00.
            var duration = dateFaker.Date.Timespan(TimeSpan.FromHours(24));

            faker.RuleFor(m => m.StartTicks, f => dateBase.Ticks);
            faker.RuleFor(m => m.StopTicks, f => dateBase.Add(duration).Ticks);

            return faker;
        }
    }
}
