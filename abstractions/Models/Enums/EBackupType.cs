namespace Mimic.Abstractions.Models.Enums
{
    /// <summary>
    /// The kind of backup a step made.
    /// </summary>
    public enum EBackupType
    {
        Full,
        Incremental,
        Differential
    }
}
