// Stand-in for TeamNet.Data.FileExport's DataFileExport (writes the first table of a data set to a
// dBASE file), which no registry serves. It writes a dBASE III file: a header, one descriptor for each
// field added (text C, numeric N, date D, named by the table's column), the records in the table's
// row order and the end mark. Texts are in code page 1250; names are cut to the format's 10 characters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace TeamNet.Data.FileExport
{
    public class DataFileExport
    {
        private class Field
        {
            public string Column;
            public char Type;
            public int Length;
            public int Decimals;
        }

        private readonly DataTable table;
        private readonly List<Field> fields = new List<Field>();
        private static readonly Encoding encoding = Encoding.GetEncoding(1250);

        private DataFileExport(DataTable table) { this.table = table; }

        /// <summary>An export of the data set's first table.</summary>
        public static DataFileExport CreateDbf(DataSet dataSet)
        {
            return new DataFileExport(dataSet.Tables[0]);
        }

        public void AddTextField(string columnName)
        {
            int length = table.Rows.Cast<DataRow>().Select(r => Text(r[columnName]).Length).DefaultIfEmpty(0).Max();
            fields.Add(new Field { Column = columnName, Type = 'C', Length = Math.Max(1, Math.Min(254, length)) });
        }

        public void AddNumericField(string columnName)
        {
            int decimals = 0;
            foreach (DataRow r in table.Rows)
            {
                string s = Number(r[columnName], -1);
                int dot = s.IndexOf('.');
                if (dot >= 0) decimals = Math.Max(decimals, s.Length - dot - 1);
            }
            decimals = Math.Min(decimals, 8);
            fields.Add(new Field { Column = columnName, Type = 'N', Length = 20, Decimals = decimals });
        }

        public void AddDateField(string columnName)
        {
            fields.Add(new Field { Column = columnName, Type = 'D', Length = 8 });
        }

        private static string Text(object value) { return value == null || value == DBNull.Value ? string.Empty : value.ToString(); }

        /// <summary>The number in invariant form; with decimals >= 0, rounded to that many places.</summary>
        private static string Number(object value, int decimals)
        {
            if (value == null || value == DBNull.Value) return string.Empty;
            decimal d = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            return decimals < 0 ? d.ToString(CultureInfo.InvariantCulture) : d.ToString("F" + decimals, CultureInfo.InvariantCulture);
        }

        public void Write(string filePath)
        {
            using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            using (BinaryWriter w = new BinaryWriter(stream))
            {
                DateTime now = DateTime.Now;
                short headerLength = (short)(32 + 32 * fields.Count + 1);
                short recordLength = (short)(1 + fields.Sum(f => f.Length));
                w.Write((byte)0x03);
                w.Write((byte)(now.Year - 1900));
                w.Write((byte)now.Month);
                w.Write((byte)now.Day);
                w.Write(table.Rows.Count);
                w.Write(headerLength);
                w.Write(recordLength);
                w.Write(new byte[17]);
                w.Write((byte)0xC8); // language driver: code page 1250
                w.Write(new byte[2]);
                foreach (Field f in fields)
                {
                    byte[] name = new byte[11];
                    byte[] src = Encoding.ASCII.GetBytes(f.Column.Length > 10 ? f.Column.Substring(0, 10) : f.Column);
                    Array.Copy(src, name, src.Length);
                    w.Write(name);
                    w.Write((byte)f.Type);
                    w.Write(new byte[4]);
                    w.Write((byte)f.Length);
                    w.Write((byte)f.Decimals);
                    w.Write(new byte[14]);
                }
                w.Write((byte)0x0D);
                foreach (DataRow row in table.Rows)
                {
                    w.Write((byte)' ');
                    foreach (Field f in fields)
                    {
                        object value = row[f.Column];
                        string text;
                        if (f.Type == 'D')
                            text = value == null || value == DBNull.Value ? new string(' ', 8) : Convert.ToDateTime(value).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                        else if (f.Type == 'N')
                            text = Number(value, f.Decimals).PadLeft(f.Length);
                        else
                            text = Text(value).PadRight(f.Length);
                        byte[] bytes = encoding.GetBytes(text);
                        byte[] cell = Enumerable.Repeat((byte)' ', f.Length).ToArray();
                        Array.Copy(bytes, cell, Math.Min(bytes.Length, f.Length));
                        w.Write(cell);
                    }
                }
                w.Write((byte)0x1A);
            }
        }
    }
}
