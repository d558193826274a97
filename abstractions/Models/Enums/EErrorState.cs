namespace Mimic.Abstractions.Models.Enums
{
    /// <summary>
    /// How a backup or a step ended.
    /// </summary>
    public enum EErrorState
    {
        None,
        Warning,
        Error
    }
}
