using Mimic.Abstractions.Models.Enums;
using System.Collections.Generic;

namespace Mimic.Abstractions.Models.Dto
{
    /// <summary>
    /// The result a worker sends for one backup; times are UTC ticks.
    /// </summary>
    public class BackupResult
    {
        public string Identifiant { get; set; }

        public EErrorState ErrorState { get; set; }

        public long StartTicks { get; set; }

        public long StopTicks { get; set; }

        public IEnumerable<BackupStepResult> BackupStepResults { get; set; }
    }
}
