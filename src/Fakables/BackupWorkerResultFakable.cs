using Bogus;
using Mimic.Abstractions.Models.Dto;
using Mimic.Abstractions.Models.Enums;
using System;

namespace Mimic.Mock.Fakables
{
    /// <summary>
    /// Generate (Mock) <see cref="BackupWorkerResult"/> datas
    /// </summary>
    public class BackupWorkerResultFakable : IFakableClass<BackupWorkerResult>
    {
        /// <summary>
        /// Get the Faker <see cref="Faker{T}"/> for <see cref="BackupWorkerResult"/> class
        /// </summary>
        /// <returns>The Faker <see cref="Faker{T}"/></returns>
        public Faker<BackupWorkerResult> GetModelFaker()
        {
            Faker<BackupWorkerResult> fakes = new();

            fakes.RuleFor(m => m.Identifiant, f => Guid.NewGuid().ToString());

            fakes.RuleFor(m => m.ErrorState, f => f.Random.Enum<EErrorState>());

            // Start falls within the first five minutes after now. Stop falls between five minutes
            // and one hour after now, so Stop is never earlier than Start.
            fakes.RuleFor(m => m.StartTicks, f => f.Random.Long(DateTime.UtcNow.Ticks, DateTime.UtcNow.AddMinutes(5).Ticks));

            fakes.RuleFor(m => m.StopTicks, f => f.Random.Long(DateTime.UtcNow.AddMinutes(5).Ticks, DateTime.UtcNow.AddHours(1).Ticks));

            // Every result holds 1 to 10 file entries and is never empty. Each entry is generated
            // independently, so file states do not have to agree with the result's ErrorState.
            fakes.RuleFor(m => m.FileInfoResults, f => f.Make(f.Random.Int(1, 10), MakeFileInfoResult));

            return fakes;
        }

        /// <summary>
        /// Makes fake file info result
        /// </summary>
        /// <returns>The file info result</returns>
        private FileInfoResult MakeFileInfoResult()
        {
            // A new faker is built for every entry. This is simple but repeats the rule setup for
            // each file.
            FileInfoResultFakable fakes = new();

            return fakes.GetModelFaker().Generate();
        }
    }
}
