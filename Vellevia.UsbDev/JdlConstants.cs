/*
 * Declares two serializable enums; each starts with None, which has the value 0.
 */
using System;

namespace Vellevia.UsbDev {
    [Serializable]
    public enum PrintTurns {
        None,
        Horizontal,
        Vertical,
        /// <summary>
        /// Combined case with value 3.
        /// </summary>
        HorizontalAndVertical
    }

    [Serializable]
    public enum FullCutOption {
        None,
        Every,
        Last
    }
}
