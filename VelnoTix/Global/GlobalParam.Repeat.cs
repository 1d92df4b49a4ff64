/*
 * Static, process-wide holder of data-source settings: category, connection string, table name,
 * header-row flag and sheet names.
 */
using Vellevia.SpData.DataAccess;
using System.Collections.Generic;

namespace VelnoTix.Global
{
    public class GlobalParam
    {
        public static DBCategory Category { get; set; }

        public static string ConnectionString { get; set; }
        public static string TableName { get; set; }
        public static bool FirstIsTitle { get; set; }
        /// <summary>
        /// Null until some code assigns it, because no initializer creates the list.
        /// </summary>
        public static List<string> Sheets { get; set; }
    }
}
