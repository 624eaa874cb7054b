/// <summary>
/// Progress of a queued PlayAction.
/// </summary>
public enum ExecutorStatus
{
    NONE,
    DOING,
    DONE,
}
