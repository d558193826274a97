using Mimic.Abstractions.Models.Enums;

namespace Mimic.Abstractions.Models.Dto
{
    /// <summary>
    /// The result of one step of a backup, for one file; times are UTC ticks.
    /// </summary>
    public class BackupStepResult
    {
        public string FileName { get; set; }

        public string Infos { get; set; }

        public long FileSize { get; set; }

        public EErrorState ErrorState { get; set; }

        public EBackupType BackupType { get; set; }

        public long StartTicks { get; set; }

        public long StopTicks { get; set; }
    }
}
