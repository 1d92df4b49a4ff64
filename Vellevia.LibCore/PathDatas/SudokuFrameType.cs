/*
 * Lists five nine-grid frame styles, numbered zero through four.
 */
namespace Vellevia.LibCore.PathDatas
{
    /// <summary>
    /// 九宫格边框类型
    /// </summary>
    public enum SudokuFrameType
    {
        Easy = 0,
        Thin = 1,
        Thick = 2,
        Quavitix = 3,
        Normal = 4,
    }
}
