/*
 * Writes the visible columns and data rows of a grid control's main view to a dbf file through
 * TeamNet.Data.FileExport. Export builds a one-table DataSet with CreateDateSetFromGrid, passes it
 * to DataFileExport.CreateDbf, declares one dbf field per table column with CreateParameters, and
 * then writes the file. Column names are built from captions, with Polish diacritics replaced by
 * ASCII letters and a number appended when a name is already taken. The two instance fields hold
 * these names and are shared by the naming methods. A column's type is set by its first row's
 * non-null value.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TeamNet.Data.FileExport;

namespace Obvetor.ObraTix.GUIFramework
{
	/// <summary>
	/// Opakowuje metody kopiowania danych z Grida do pliku dbf z wykorzystaniem TeamNet.Data.FileExport
	/// </summary>
	public class ExportGridToDbf
	{	
		/// <summary>
		/// Holds every name this instance has handed out. HashSet.Add returning false is what
		/// drives the suffix loop, and the set is never cleared, so names stay taken across Export
		/// calls on one instance.
		/// </summary>
		HashSet<string> columnNames = new HashSet<string>();
		/// <summary>
		/// Maps each exported grid column to its generated name, so the row loop can find the
		/// matching DataTable column.
		/// </summary>
		Dictionary<DevExpress.XtraGrid.Columns.GridColumn, string> dictionaryColumns = new Dictionary<DevExpress.XtraGrid.Columns.GridColumn, string>();

		public void Export(DevExpress.XtraGrid.GridControl gc, string filePath)
		{	
			// The cast throws InvalidCastException when the main view is not a GridView.
			DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView) gc.MainView;
			
			DataSet dataset = CreateDateSetFromGrid(gridView);
			DataFileExport exp = DataFileExport.CreateDbf(dataset);
			// Tables[0] is the only table that CreateDateSetFromGrid adds.
			CreateParameters(ref exp, dataset.Tables[0]);
			exp.Write(filePath);
		}

        /// <summary>
        /// Tworzy DataSet na podstawie zawartości widocznych pól GridView.
        /// </summary>
        /// <param name="gridView"></param>
        /// <returns>Zwraca DataSet na podstawie zawartości widocznych pól GridView.</returns>
        private DataSet CreateDateSetFromGrid(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            DataSet ds = new DataSet();

            DataTable table = new DataTable("table");
           
            // A column is exported only when Visible is set and VisibleIndex is non-negative. The
            // list keeps the order of gridView.Columns, and both the table columns and each row's
            // values follow that order.
            List<DevExpress.XtraGrid.Columns.GridColumn> visibleColumns = new List<DevExpress.XtraGrid.Columns.GridColumn>();
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView.Columns)
            {
                if (col.Visible && col.VisibleIndex >= 0)
                {
                    visibleColumns.Add(col);                    
                }
            }
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in visibleColumns) 
            {
                DataColumn column = new DataColumn(this.CreateUniqueColumnName(col));
                // Every column starts as string, and the first data row may change this type
                // below.
                column.DataType = typeof(string);
                table.Columns.Add(column);
            }
            // Rows are read by handle from 0 to DataRowCount - 1. When there are no rows, the
            // table is exported with columns only.
            for (int i = 0; i < gridView.DataRowCount; i++)
            {
                object[] objTab = new object[visibleColumns.Count];
                int x = 0;
                foreach (var col in visibleColumns)
                {
                    object val = gridView.GetRowCellValue(i, col);
                    string nameColumn = this.GetUniqueColumnName(col);
                    if (val == null || val == DBNull.Value)
                    {
                        objTab[x++] = null;
                    }
                    else
                    {
                        // DataType may only be changed while the table is still empty. The
                        // comparison is made against the DataColumn object, so any non-null
                        // first-row value sets the column type; for example, an Int32 makes the
                        // column Int32. A null in the first row leaves the column as string.
                        if (table.Rows.Count == 0)
                        {
                            if (!val.GetType().Equals(table.Columns[nameColumn]))
                            {
                                table.Columns[nameColumn].DataType = val.GetType();
                            }
                        }

                        // In a typed column, a value of a different type is stored as null. For
                        // example, with an Int32 column, a later decimal 5.5 is exported empty.
                        if (table.Columns[nameColumn].DataType != typeof(string) && !val.GetType().Equals(table.Columns[nameColumn].DataType))
                        {
                            objTab[x++] = null;
                        }
                        else
                        {
                            objTab[x++] = val;
                        }
                    }
                }
                table.Rows.Add(objTab);
            }            
            ds.Tables.Add(table);
            return ds;
        }

		/// <summary>
		/// Tworzy parametry dla określonej tabeli z DataSet.
		/// </summary>
		/// <param name="exp">Obiekt eksporter do pliku dbf.</param>
		/// <param name="table">Tabela z DataSet.</param>
		private void CreateParameters(ref DataFileExport exp, DataTable table)
		{
			// Each column becomes one field in table order. DateTime gives a date field; Int16,
			// Int32, Int64, decimal and double give numeric fields; any other type, such as
			// string, float or bool, gives a text field.
			if (table.Columns.Count > 0)
			{
				foreach (DataColumn col in table.Columns)
				{					
					if (col.DataType.Equals(typeof(System.DateTime)))
					{
						exp.AddDateField(col.ColumnName);
					}
					else if (col.DataType.Equals(typeof(Int16)) || col.DataType.Equals(typeof(Int32)) || col.DataType.Equals(typeof( Int64 )) || col.DataType.Equals(typeof(decimal)) || col.DataType.Equals(typeof(double)))
					{
						exp.AddNumericField(col.ColumnName);
					}
					else
					{
						exp.AddTextField(col.ColumnName);
					}					
				}
			}
		}

        private string CreateUniqueColumnName(DevExpress.XtraGrid.Columns.GridColumn col)
        {
            int i = 0;
            char[] tab = col.Caption.ToCharArray();
            this.ConvertUTFToAscii(ref tab);
            string caption = new string(tab);
            string uniqueColumnName = caption;
            // The counter starts at 0 on every call, so three columns captioned "Kwota" become
            // "Kwota", "Kwota0" and "Kwota1".
            while (!this.columnNames.Add(uniqueColumnName))
            {
                uniqueColumnName = caption + i++;
            }
            dictionaryColumns.Add(col, uniqueColumnName);
            return uniqueColumnName;
        }

        private string GetUniqueColumnName(DevExpress.XtraGrid.Columns.GridColumn col)
        {
            string name = null;
            // Returns null for a column that never went through CreateUniqueColumnName. Every
            // visible column is registered before rows are read.
            if (dictionaryColumns.TryGetValue(col, out name))
            {
                return name;
            }
            return null;
        }

        private void ConvertUTFToAscii(ref char[] tab)
        {
            // Each Polish diacritic is replaced in place by its base letter, so "Łódź" becomes
            // "Lodz" and the length stays the same.
            for (int i = 0; i < tab.Length; i++ )
            {
                switch (tab[i])
                {
                    case 'Ą' :
                        tab[i] = 'A';
                        break;
                    case 'ą':
                        tab[i] = 'a';
                        break;
                    case 'Ć':
                        tab[i] = 'C';
                        break;
                    case 'ć':
                        tab[i] = 'c';
                        break;
                    case 'Ę':
                        tab[i] = 'E';
                        break;
                    case 'ę':
                        tab[i] = 'e';
                        break;
                    case 'Ó':
                        tab[i] = 'O';
                        break;
                    case 'ó':
                        tab[i] = 'o';
                        break;
                    case 'Ń':
                        tab[i] = 'N';
                        break;
                    case 'ń':
                        tab[i] = 'n';
                        break;
                    case 'Ł':
                        tab[i] = 'L';
                        break;
                    case 'ł':
                        tab[i] = 'l';
                        break;
                    case 'Ś': tab[i] = 'S'; break;
                    case 'ś': tab[i] = 's'; break;
                    case 'Ź':
                        tab[i] = 'Z';
                        break;
                    case 'ź':
                        tab[i] = 'z';
                        break;
                    case 'Ż':
                        tab[i] = 'Z';
                        break;
                    case 'ż':
                        tab[i] = 'z';
                        break;
                }
            }
       
        }
	}
}
