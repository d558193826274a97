using Mimic.Abstractions.Models.Enums;

namespace Mimic.Abstractions.Models.Dto
{
    /// <summary>
    /// The running state a worker reports.
    /// </summary>
    public class RunningStateBackupWorker
    {
        public string Identifiant { get; set; }

        public ERunningStateBackupWorker RunningState { get; set; }
    }
}
