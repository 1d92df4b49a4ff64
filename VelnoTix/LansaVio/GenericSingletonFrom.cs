// GenericSingletonFrom: written from its callers (LansaVio MainFromTop, MainFromMinTop): hands out the one
// open window of a form type, and a new one once the last was closed and disposed.
using System.Windows.Forms;

namespace VelnoTix.LansaVio
{
    public static class GenericSingletonFrom<T> where T : Form, new()
    {
        private static T instance;

        public static T CreateInstrance()
        {
            if (instance == null || instance.IsDisposed)
                instance = new T();
            return instance;
        }
    }
}
