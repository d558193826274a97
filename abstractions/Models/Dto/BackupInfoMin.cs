using Mimic.Abstractions.Models.Enums;

namespace Mimic.Abstractions.Models.Dto
{
    /// <summary>
    /// A backup's name, identifier and states only.
    /// </summary>
    public class BackupInfoMin
    {
        public string Name { get; set; }

        public string Identifiant { get; set; }

        public EErrorState ErrorState { get; set; }

        public ERunningStateBackupWorker RunningState { get; set; }
    }
}
