/*
 * Event that carries an arbitrary tag object, so subscribers can tell which source published it.
 */
using Vellevia.EventBus.Events;

namespace VelnoTix.Events
{
    /// <summary>
    ///     可以区分事件来源
    /// </summary>
    public class CommonEvent : EventBase
    {
        private object _tag;

        public CommonEvent(object tag)
        {
            Tag = tag;
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }
}
