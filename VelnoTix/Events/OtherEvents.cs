/*
 * Three small bus events, each with one mutable payload: a language string, an untyped tag, and
 * the active ToolBase.
 */
using Vellevia.EventBus.Events;
using Vellevia.LibCore.DrawTools;

namespace VelnoTix.Events
{
    /// <summary>
    /// Language holds whatever string the publisher passes; nothing here checks it.
    /// </summary>
    public class SwitchLanguageEvent : EventBase
    {
        string _language;

        public SwitchLanguageEvent(string language)
        {
            Language = language;
        }

        public string Language
        {
            get => _language;
            set => _language = value;
        }
    }

    /// <summary>
    /// Subscribers must cast Tag themselves; CommonSettings publishes one of these with itself as
    /// the tag whenever ShowRule is assigned.
    /// </summary>
    public class CommonEvent : EventBase
    {
        object _tag;

        public CommonEvent(object tag)
        {
            Tag = tag;
        }

        public object Tag
        {
            get => _tag;
            set => _tag = value;
        }
    }

    public class ToolChangedEvent : EventBase
    {
        ToolBase _activeTool;

        public ToolChangedEvent(ToolBase tool)
        {
            _activeTool = tool;
        }

        public ToolBase ActiveTool
        {
            get => _activeTool;
            set => _activeTool = value;
        }
    }
}
