namespace VelnoTix.DialogForms
{
    /// <summary>
    /// obj.As&lt;T&gt;(): the object cast to T, or null when it is no T (used by PrintPreviewForm).
    /// </summary>
    internal static class ObjectAsExtensions
    {
        public static T As<T>(this object obj) where T : class
        {
            return obj as T;
        }
    }
}
