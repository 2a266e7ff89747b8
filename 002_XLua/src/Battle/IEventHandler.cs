namespace Battle
{
    /// <summary>
    /// The common type of ThreadTest's per-event handlers, so one dictionary holds them all.
    /// </summary>
    public interface IEventHandler
    {
    }
}
