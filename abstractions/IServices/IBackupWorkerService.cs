/*
 * Declares the asynchronous contract for backup state: workers push running state, results and
 * info, and readers get minimal records, full records with steps, or sequences of them, mostly
 * keyed by an identifier string.
 */
using Mimic.Abstractions.Models.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mimic.Abstractions.IServices
{
    /// <summary>
    /// Reads the state of backups and workers, and sends a worker's state, results and info.
    /// </summary>
    public interface IBackupWorkerService
    {
        Task<BackupInfo> GetDetailLastInfoBackup(string identifiantBackup);

        Task<IEnumerable<BackupWorkerInfo>> GetDisplayInfo();

        Task<BackupWorkerInfo> GetDisplayInfo(string identifiantBackup);

        Task<IEnumerable<BackupInfo>> GetHistoriques(string identifiantBackup);

        /// <summary>
        /// Without an identifier, returns a sequence of minimal records; the overload below narrows
        /// to one identifier.
        /// </summary>
        Task<IEnumerable<BackupInfoMin>> GetLastInfoBackup();

        Task<BackupInfoMin> GetLastInfoBackup(string identifiantBackup);

        Task RunningStatut(RunningStateBackupWorker runningStateBackup);

        Task SendBackupResult(BackupResult backupWorkerResult);

        Task UpdateInfoBackupWorker(BackupWorkerInfo infoBackup);
    }
}
