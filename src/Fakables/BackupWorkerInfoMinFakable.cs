using Bogus;
using Mimic.Abstractions.Models.Dto;
using Mimic.Abstractions.Models.Enums;
using System;

namespace Mimic.Mock.Fakables
{
    /// <summary>
    /// Generate (Mock) <see cref="BackupWorkerInfoMin"/> datas
    /// </summary>
    public class BackupWorkerInfoMinFakable : IFakableClass<BackupWorkerInfoMin>
    {
        /// <summary>
        /// Get the Faker <see cref="Faker{T}"/> for <see cref="BackupWorkerInfoMin"/> class
        /// </summary>
        /// <returns>The Faker <see cref="Faker{T}"/></returns>
        public Faker<BackupWorkerInfoMin> GetModelFaker()
        {
            // Each Generate call applies these rules in order to a new BackupWorkerInfoMin.
            Faker<BackupWorkerInfoMin> fakes = new();

            // Model BackupWorkerInfoMin
            fakes.RuleFor(m => m.Name, f => f.Name.Suffix());

            // Guid.NewGuid bypasses the Faker randomizer, so setting a Bogus seed does not make
            // the identifier repeatable.
            fakes.RuleFor(m => m.Identifiant, f => Guid.NewGuid().ToString());

            // Any defined value of the enum can be picked, so error and running states are not
            // kept consistent with each other.
            fakes.RuleFor(m => m.ErrorState, f => f.Random.Enum<EErrorState>());

            fakes.RuleFor(m => m.RunningState, f => f.Random.Enum<ERunningStateBackup>());

            return fakes;
        }
    }
}
