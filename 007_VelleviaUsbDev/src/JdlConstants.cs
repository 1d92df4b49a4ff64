using System;

namespace Vellevia.UsbDev {
    [Serializable]
    public enum PrintTurns {
        None,
        Horizontal,
        Vertical,
        HorizontalAndVertical
    }

    /// <summary>
    /// Stored as a byte; the order of the members sets their numeric values, starting at zero.
    /// </summary>
    public enum RibLabColor : byte {
        Orange,
        Transparent,
        White,
        Black,
        Red,
        Blue,
        Yellow,
        Green,
        Pink,
        Silver
    }

    [Serializable]
    public enum FullCutOption {
        None,
        Every,
        Last
    }
}
