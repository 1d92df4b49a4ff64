/*
 * Layout option holder whose ShowRule setter publishes a CommonEvent, tagged with this object, on
 * the main bus.
 */
using VelnoTix.Events;

namespace VelnoTix.LayoutSettings
{
    public class CommonSettings
    {
        public static string FILE_NAME = "commonSettings.json";

        private bool _showRule = true;

        public bool ShowRule
        {
            get => _showRule;
            set
            {
                _showRule = value;
                // Publishes on every set, even when the value is unchanged.
                Buses.MainBus.Publish(new CommonEvent(this));
            }
        }
    }
}
