namespace Mimic.Abstractions.Models.Enums
{
    /// <summary>
    /// Whether a backup worker is running.
    /// </summary>
    public enum ERunningStateBackupWorker
    {
        Stopped,
        Running
    }
}
