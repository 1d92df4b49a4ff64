using System;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Mono has no OLE DB: there every OleDbConnection / OleDbDataAdapter throws NotImplementedException, and the half-made
    /// object then throws again from its finalizer, which ends the process. Check() is called before such an object is made,
    /// so the caller's own error handling shows the message instead.
    /// </summary>
    internal static class OleDbSupport
    {
        public static void Check()
        {
            if (Type.GetType("Mono.Runtime") != null)
                throw new NotSupportedException(MultiLanguage.GetContorlText("此系统不支持 OLE DB 数据源（Access / SQL Server）。"));
        }
    }
}
