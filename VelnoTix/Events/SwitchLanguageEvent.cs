/*
 * Event carrying a language string to subscribers; the constructor routes it through the setter,
 * which only stores it.
 */
using Vellevia.EventBus.Events;

namespace VelnoTix.Events
{
    public class SwitchLanguageEvent : EventBase
    {
        private string _language;

        public SwitchLanguageEvent(string language)
        {
            Language = language;
        }

        public string Language
        {
            get { return _language; }
            set { _language = value; }
        }
    }
}
