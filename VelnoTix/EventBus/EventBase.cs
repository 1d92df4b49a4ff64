namespace Vellevia.EventBus.Events
{
    /// <summary>
    /// Base of every message sent over a bus.
    /// </summary>
    public abstract class EventBase
    {
    }
}
