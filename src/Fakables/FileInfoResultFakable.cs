/*
 * Builds a Bogus faker whose rules fill a FileInfoResult with a random file name, sentence, size,
 * enum states and UTC tick times; each Generate call runs every rule again.
 */
using Bogus;
using Mimic.Abstractions.Models.Dto;
using Mimic.Abstractions.Models.Enums;
using System;

namespace Mimic.Mock.Fakables
{
    /// <summary>
    /// Generate (Mock) <see cref="FileInfoResult"/> datas
    /// </summary>
    public class FileInfoResultFakable : IFakableClass<FileInfoResult>
    {
        /// <summary>
        /// Get the Faker <see cref="Faker{T}"/> for <see cref="FileInfoResult"/> class
        /// </summary>
        /// <returns>The Faker <see cref="Faker{T}"/></returns>
        public Faker<FileInfoResult> GetModelFaker()
        {
            Faker<FileInfoResult> fakes = new();
            // Model FileInfoResult
            fakes.RuleFor(m => m.FileName, f => f.System.FileName());

            fakes.RuleFor(m => m.Infos, f => f.Lorem.Sentence());

            // The upper bound of 25,000,000,000 is beyond the int range, so Random.Long is needed.
            fakes.RuleFor(m => m.FileSize, f => f.Random.Long(1_000, 25_000_000_000));

            fakes.RuleFor(m => m.ErrorState, f => f.Random.Enum<EErrorState>());

            fakes.RuleFor(m => m.BackupType, f => f.Random.Enum<EBackupType>());

            // DateTime.UtcNow is read each time the rule runs, so the start lands within five
            // minutes of generation.
            fakes.RuleFor(m => m.StartTicks, f => f.Random.Long(DateTime.UtcNow.Ticks, DateTime.UtcNow.AddMinutes(5).Ticks));

            // The range begins where the start range ends, so the stop never precedes the start.
            fakes.RuleFor(m => m.StopTicks, f => f.Random.Long(DateTime.UtcNow.AddMinutes(5).Ticks, DateTime.UtcNow.AddHours(1).Ticks));

            return fakes;
        }
    }
}
