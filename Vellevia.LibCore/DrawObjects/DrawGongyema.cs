/*
 * Declares an empty drawing type that has only a constructor and no members.
 */
namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 工业码
    /// </summary>
    public class DrawGongyema
    {
        public DrawGongyema()
        {

        }

    }
    
}
