using Mimic.Abstractions.Models.Enums;
using System.Collections.Generic;

namespace Mimic.Abstractions.Models.Dto
{
    /// <summary>
    /// One backup run with its steps; times are UTC ticks.
    /// </summary>
    public class BackupInfo
    {
        public string Name { get; set; }

        public string Identifiant { get; set; }

        public EErrorState ErrorState { get; set; }

        public ERunningStateBackupWorker RunningState { get; set; }

        public long StartTicks { get; set; }

        public long StopTicks { get; set; }

        public IEnumerable<BackupStepResult> FileInfoResults { get; set; }
    }
}
