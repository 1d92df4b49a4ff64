// Stand-in for ExcelDataReader.DataSet (not served by the registry): AsDataSet reads every sheet of an
// IExcelDataReader into one DataTable each (named after the sheet, columns Column0, Column1, ...), as the package does without configuration.
using System;
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader self)
        {
            DataSet result = new DataSet();
            do
            {
                DataTable table = new DataTable(self.Name);
                while (self.Read())
                {
                    while (table.Columns.Count < self.FieldCount)
                        table.Columns.Add("Column" + table.Columns.Count, typeof(object));
                    object[] values = new object[table.Columns.Count];
                    for (int i = 0; i < self.FieldCount; i++)
                        values[i] = self.IsDBNull(i) ? DBNull.Value : self.GetValue(i);
                    for (int i = self.FieldCount; i < values.Length; i++)
                        values[i] = DBNull.Value;
                    table.Rows.Add(values);
                }
                result.Tables.Add(table);
            } while (self.NextResult());
            result.AcceptChanges();
            return result;
        }
    }
}
