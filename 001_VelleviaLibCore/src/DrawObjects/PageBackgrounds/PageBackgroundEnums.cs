namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    /// <summary>
    /// 孔样式
    /// </summary>
    public enum HoleStyle
    {
        /// <summary>
        /// Single5, Double7 and Double8 are numbered 14 to 16 after Four3, so the values do not
        /// follow the name groups.
        /// </summary>
        None = 0,
        Single1 = 1,
        Single2 = 2,
        Single3 = 3,
        Single4 = 4,
        Double1 = 5,
        Double2 = 6,
        Double3 = 7,
        Double4 = 8,
        Double5 = 9,
        Double6 = 10,
        Four1 = 11,
        Four2 = 12,
        Four3 = 13,
        Single5 = 14,
        Double7 = 15,
        Double8 = 16,
    }

    /// <summary>
    /// 纸张类型
    /// </summary>
    public enum PaperType
    {
        /// <summary>
        /// Values are explicit and out of order. The LaminatedWrap pair is 21 and 22, and nothing
        /// is 2. BoxShrinkTube_4_8 is 15 here but 9 in MaterialType.
        /// </summary>
        Continuous = 0,
        DieCut = 1,
        LaminatedWrapContinuous = 21,
        LaminatedWrapDieCut = 22,
        MarkerCard = 3,
        Flag = 4,
        Plate = 5,
        Tube = 6,
        ShrinkTube = 7,
        MarkerTap = 8,
        ContinuousHole = 9,
        ReflectLight = 10,
        LaminatedAluminum = 11,
        BlackMark = 12,
        BlackCard = 13,
        BlackSticker = 14,
        BoxShrinkTube_4_8 = 15,
    }

    /// <summary>
    /// 形状类型
    /// </summary>
    public enum ShapeType
    {
        UnKonwn = 0,
        Rectangle = 1,
        Square = 2,
        Round = 3,
    }
}
