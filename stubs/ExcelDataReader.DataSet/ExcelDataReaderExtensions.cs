// Stands for the ExcelDataReader.DataSet package (ExcelDataReader.ExcelDataReaderExtensions), whose
// AsDataSet is not served here: it copies every sheet of an ExcelDataReader reader into a DataSet,
// one DataTable a sheet, named by the sheet, with the default configuration: the columns named
// Column0, Column1, … of type object, every row read, the empty rows at a sheet's end left out.
using System;
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader self)
        {
            self.Reset();
            DataSet result = new DataSet();
            do
            {
                DataTable table = new DataTable(self.Name);
                int keptRows = 0;
                while (self.Read())
                {
                    while (table.Columns.Count < self.FieldCount)
                        table.Columns.Add("Column" + table.Columns.Count, typeof(object));
                    object[] values = new object[table.Columns.Count];
                    bool empty = true;
                    for (int i = 0; i < self.FieldCount; i++)
                    {
                        values[i] = self.GetValue(i);
                        if (values[i] != null)
                            empty = false;
                    }
                    table.Rows.Add(values);
                    if (!empty)
                        keptRows = table.Rows.Count;
                }
                while (table.Rows.Count > keptRows)
                    table.Rows.RemoveAt(table.Rows.Count - 1);
                result.Tables.Add(table);
            }
            while (self.NextResult());
            result.AcceptChanges();
            return result;
        }
    }
}
