/*
 * Holds the ruler visibility flag and broadcasts every assignment on the main bus as a CommonEvent
 * tagged with this instance, even when the value is unchanged.
 */
using VelnoTix.Events;
using Vellevia.EventBus;

namespace VelnoTix.LayoutSettings
{
    public class CommonSettings
    {
        private bool _showRule = true;

        public bool ShowRule
        {
            get => _showRule;
            set
            {
                _showRule = value;
                Buses.MainBus.Publish(new CommonEvent(this));
            }
        }

        public static string FILE_NAME = "commonSettings.json";
    }
}
