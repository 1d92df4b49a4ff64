using System.Collections.Generic;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// Per-(matSource, speedTier) heat time bounds for third-party ribbons.
    /// </summary>
    public class KP_THIRDPARTY_HEATRANGE
    {
        /// <summary>Print speed tier (one of 15, 25, 35).</summary>
        public int Speed { get; set; }
        /// <summary>Substrate type (PVC / Reflective / AluminumFilm).</summary>
        public KPMatSource MatSource { get; set; }
        /// <summary>Minimum heat time.</summary>
        public ushort MinHeatTime { get; set; }
        /// <summary>Maximum heat time.</summary>
        public ushort MaxHeatTime { get; set; }

        /// <summary>
        /// Clamp a raw HeatTime into this tier's allowed range.
        /// Values above <c>MaxHeatTime</c> are clipped;
        /// values below <c>MinHeatTime</c> are raised.
        /// </summary>
        public ushort Clamp(int heatTime)
        {
            // No check that MinHeatTime is at most MaxHeatTime; if an entry had them reversed,
            // every input would come back as MinHeatTime.
            if (heatTime < MinHeatTime)
                return MinHeatTime;
            // Once past the lower check, heatTime is at least MinHeatTime, so it is not negative
            // and the ushort cast below cannot wrap.
            if (heatTime > MaxHeatTime)
                return MaxHeatTime;
            return (ushort)heatTime;
        }
    }

    /// <summary>
    /// Lookup table — 9 entries (3 matSources × 3 speeds).
    /// </summary>
    public static class KP_THIRDPARTY_HEATRANGE_MAP
    {
        /// <summary>
        /// Ranges narrow as speed rises. For example, PVC allows 2500..8000 at speed 15 but only
        /// 2200..3500 at speed 35.
        /// </summary>
        private static readonly List<KP_THIRDPARTY_HEATRANGE> _map =
            new List<KP_THIRDPARTY_HEATRANGE>
            {
                new KP_THIRDPARTY_HEATRANGE { Speed = 15, MatSource = KPMatSource.PVC,          MinHeatTime = 2500, MaxHeatTime = 8000 },
                new KP_THIRDPARTY_HEATRANGE { Speed = 15, MatSource = KPMatSource.Reflective,   MinHeatTime = 2300, MaxHeatTime = 6000 },
                new KP_THIRDPARTY_HEATRANGE { Speed = 15, MatSource = KPMatSource.AluminumFilm, MinHeatTime = 3000, MaxHeatTime = 7000 },
                new KP_THIRDPARTY_HEATRANGE { Speed = 25, MatSource = KPMatSource.PVC,          MinHeatTime = 2400, MaxHeatTime = 4900 },
                new KP_THIRDPARTY_HEATRANGE { Speed = 25, MatSource = KPMatSource.Reflective,   MinHeatTime = 2200, MaxHeatTime = 4900 },
                new KP_THIRDPARTY_HEATRANGE { Speed = 25, MatSource = KPMatSource.AluminumFilm, MinHeatTime = 2900, MaxHeatTime = 4900 },
                new KP_THIRDPARTY_HEATRANGE { Speed = 35, MatSource = KPMatSource.PVC,          MinHeatTime = 2200, MaxHeatTime = 3500 },
                new KP_THIRDPARTY_HEATRANGE { Speed = 35, MatSource = KPMatSource.Reflective,   MinHeatTime = 2000, MaxHeatTime = 3500 },
                new KP_THIRDPARTY_HEATRANGE { Speed = 35, MatSource = KPMatSource.AluminumFilm, MinHeatTime = 2400, MaxHeatTime = 3500 },
            };

        /// <summary>
        /// Return the tier for <paramref name="matSource"/> whose Speed is
        /// closest to <paramref name="speed"/>.
        /// </summary>
        public static KP_THIRDPARTY_HEATRANGE FindNearest(KPMatSource matSource, int speed)
        {
            // Stays null when no entry has this matSource, so callers get null back rather than an
            // exception.
            KP_THIRDPARTY_HEATRANGE best = null;
            int bestDelta = int.MaxValue;

            // List order decides ties. Speed 20 for PVC is 5 away from both 15 and 25, and the
            // strict comparison keeps the first one found, so 15 wins.
            foreach (KP_THIRDPARTY_HEATRANGE e in _map)
            {
                if (e.MatSource != matSource)
                    continue;
                // Speeds outside the table map to the nearest end: 5 selects the 15 tier and 50
                // selects the 35 tier.
                int delta = System.Math.Abs(e.Speed - speed);
                if (delta < bestDelta)
                {
                    bestDelta = delta;
                    best = e;
                }
            }

            return best;
        }
    }
}
