namespace VelnoTix.Utils
{
    /// <summary>
    /// 窗口吸附管理。MainForm holds a field of this type; nothing in the program uses it yet,
    /// so the class has no members.
    /// </summary>
    public class MagneticMagnager
    {
    }
}
