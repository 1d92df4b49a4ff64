/*
 * Pairs a class name with a JSON string as one drawable entry; equality and hashing both use
 * exactly those two strings.
 */
namespace Vellevia.LibCore.Utils
{
    public class DrawItemVO
    {
        public string ClassName { get; set; }
        public string Json { get; set; }

        public override bool Equals(object obj)
        {
            if (obj is DrawItemVO)
            {
                DrawItemVO drawItemVO = (DrawItemVO)obj;
                if (drawItemVO.ClassName == this.ClassName)
                {
                    if (drawItemVO.Json == this.Json)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public override int GetHashCode()
        {
            // Both properties must be non-null here; equal objects share both strings, so their
            // XOR hashes match.
            return this.ClassName.GetHashCode() ^ this.Json.GetHashCode();
        }
    }
}
