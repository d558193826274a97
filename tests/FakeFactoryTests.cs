/*
 * Checks FakeFactory's dating and counts: a single fake starts today in UTC with every step at the
 * same start, a list of fakes goes back one day per item, and a count of zero gives an empty list.
 */
using Mimic.Abstractions.Models.Dto;
using Mimic.Mock.Fakables;
using System;
using Xunit;

namespace Mimic.Mock.Tests
{
    /// <summary>
    /// The dates and counts that FakeFactory gives.
    /// </summary>
    public class FakeFactoryTests
    {
        [Fact]
        public void FakeOneIsDatedToday()
        {
            var today = DateTime.UtcNow.Date;
            var result = FakeFactory.FakeOne<BackupResult, BackupResultFakable>();

            // Today is read before the call and the end of day after it, so a call that crosses
            // midnight still passes.
            Assert.InRange(result.StartTicks, today.Ticks, DateTime.UtcNow.Date.AddDays(1).Ticks - 1);
            Assert.All(result.BackupStepResults, step => Assert.Equal(result.StartTicks, step.StartTicks));
        }

        [Fact]
        public void FakeDatesEachItemOneDayBeforeThePrevious()
        {
            var results = FakeFactory.Fake<BackupResult, BackupResultFakable>(3);

            Assert.Equal(3, results.Count);
            // With three items, the third starts two days and the second one day before the first.
            Assert.Equal(results[0].StartTicks - TimeSpan.FromDays(2).Ticks, results[2].StartTicks);
            Assert.Equal(results[0].StartTicks - TimeSpan.FromDays(1).Ticks, results[1].StartTicks);
        }

        [Fact]
        public void FakeOfZeroIsEmpty()
        {
            Assert.Empty(FakeFactory.Fake<RunningStateBackupWorker, RunningStateBackupWorkerFakable>(0));
        }
    }
}
