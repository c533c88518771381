/*
 * Writes the visible columns of a tree list, with one row per node at every depth, to a dbf file
 * through TeamNet.Data.FileExport. Export builds a one-table DataSet with CreateDataSet, creates
 * the dbf exporter from it, declares one field per column with CreateParameters, and then writes
 * the file. Rows come from GetAllNodes, which flattens the node hierarchy depth-first. Column
 * names are captions with Polish diacritics converted to ASCII, made unique by a numeric suffix.
 * They are stored in the two instance fields that CreateUniqueColumnName fills and
 * GetUniqueColumnName reads. The first non-null value in each column decides that column's type.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TeamNet.Data.FileExport;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;


namespace Obvetor.ObraTix.GUIFramework
{
	/// <summary>
	/// Opakowuje metody kopiowania danych z TreeList do pliku dbf z wykorzystaniem TeamNet.Data.FileExport
	/// </summary>
	public class ExportTreeListToDbf
	{	
		/// <summary>
		/// Holds every column name issued by this instance. Entries are never removed, so a
		/// repeated Export on the same instance sees earlier names as taken.
		/// </summary>
		HashSet<string> columnNames = new HashSet<string>();
		/// <summary>
		/// Links each exported tree column to its generated DataTable column name for the value
		/// loop.
		/// </summary>
		Dictionary<DevExpress.XtraTreeList.Columns.TreeListColumn, string> dictionaryColumns = new Dictionary<DevExpress.XtraTreeList.Columns.TreeListColumn, string>();

		public void Export(DevExpress.XtraTreeList.TreeList tc, string filePath)
		{
            System.Data.DataSet dataset = this.CreateDataSet(tc);
			DataFileExport exp = DataFileExport.CreateDbf(dataset);
			// The dataset holds exactly one table, the one that CreateDataSet adds.
			CreateParameters(ref exp, dataset.Tables[0]);
			exp.Write(filePath);
		}

        /// <summary>
        /// Tworzy DataSet na podstawie zawartości widocznych pól TreeList.
        /// </summary>
        /// <param name="tree"></param>
        /// <returns>Zwraca DataSet na podstawie zawartości widocznych pól TreeList.</returns>
        private DataSet CreateDataSet(DevExpress.XtraTreeList.TreeList tree)
        {
            DataSet ds = new DataSet();
            DataTable table = new DataTable("table");

            // Columns qualify when Visible is set and VisibleIndex is non-negative. Their order in
            // tree.Columns fixes both the table column order and the value order in each row.
            List<TreeListColumn> visibleColumns = new List<TreeListColumn>();
            foreach (TreeListColumn col in tree.Columns)
            {
                if (col.Visible && col.VisibleIndex >= 0)
                {
                    visibleColumns.Add(col);
                }
            }
            foreach (TreeListColumn col in visibleColumns)
            {
                DataColumn column = new DataColumn(this.CreateUniqueColumnName(col)); 
                // Starts as string; the first node with a value can change it below.
                column.DataType = typeof(string);
                table.Columns.Add(column);
            }

            // Nodes are listed parent first, followed by all of its descendants, so the hierarchy
            // becomes a flat row list with no level information.
            List<TreeListNode> allNodes = this.GetAllNodes(tree);

            for (int i = 0; i < allNodes.Count; i++)
            {
                object[] objTab = new object[visibleColumns.Count];
                // x advances once per visible column on every branch, keeping each value at its
                // column's position in objTab.
                int x = 0;
                foreach (var col in visibleColumns)
                {
                    object val = allNodes[i].GetValue(col);
                    string nameColumn = this.GetUniqueColumnName(col);
                    // Null and DBNull both become an empty cell.
                    if (val == null || val is DBNull)
                    {
                        objTab[x++] = null;
                    }
                    else
                    {
                        // The type can only change while no row has been added yet. Because the
                        // check compares the value's type with a DataColumn object, every non-null
                        // first-row value sets the column type; for example, a DateTime first
                        // value makes a date column. A null first value keeps the column as
                        // string.
                        if (table.Rows.Count == 0)
                        {
                            if (!val.GetType().Equals(table.Columns[nameColumn]))
                            {
                                table.Columns[nameColumn].DataType = val.GetType();
                            }
                        }

                        // A value whose type differs from a non-string column's type is dropped to
                        // null. For example, after an Int32 first row, a later Int64 value is
                        // written empty.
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

        private List<TreeListNode> GetAllNodes(TreeList tree)
        {
            List<TreeListNode> allNodes = new List<TreeListNode>();
            // A null tree or Nodes collection gives an empty list, and the export then has columns
            // but no rows.
            if (tree != null && tree.Nodes != null)
            {
                foreach (TreeListNode node in tree.Nodes)
                { 
                    this.GetNodes(node, ref allNodes);
                }
            }
            return allNodes;
        }

        private void GetNodes(TreeListNode node, ref List<TreeListNode> nodeList)
        {
            // The node is added before its children, giving pre-order. For root A with children B
            // and C, where B has child D, the order is A, B, D, C. Child collections are walked
            // without checking whether nodes are expanded.
            nodeList.Add(node);
            if (node.Nodes != null)
            {
                foreach (TreeListNode child in node.Nodes)
                { 
                    this.GetNodes(child, ref nodeList); 
                }
            }

        }

		/// <summary>
		/// Tworzy parametry dla określonej tabeli z DataSet.
		/// </summary>
		/// <param name="exp">Obiekt eksporter do pliku dbf.</param>
		/// <param name="table">Tabela z DataSet.</param>
		private void CreateParameters(ref DataFileExport exp, DataTable table)
		{
			// Each column maps to one field in order. DateTime gives a date field; Int16, Int32,
			// Int64, decimal and double give numeric fields; anything else gives a text field.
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

        private string CreateUniqueColumnName(DevExpress.XtraTreeList.Columns.TreeListColumn col)
        {
            int i = 0;
            char[] tab = col.Caption.ToCharArray();
            this.ConvertUTFToAscii(ref tab);
            string caption = new string(tab);
            string uniqueColumnName = caption;
            // While the name is taken, the counter, which starts at 0 on each call, is appended.
            // Two columns captioned "Data" give "Data" and "Data0".
            while (!this.columnNames.Add(uniqueColumnName))
            {
                uniqueColumnName = caption + i++;
            }
            dictionaryColumns.Add(col, uniqueColumnName);
            return uniqueColumnName;
        }

        private string GetUniqueColumnName(DevExpress.XtraTreeList.Columns.TreeListColumn col)
        {
            string name = null;
            // Gives null for an unregistered column. All visible columns are registered before any
            // value is read.
            if (dictionaryColumns.TryGetValue(col, out name))
            {
                return name;
            }
            return null;
        }

        private void ConvertUTFToAscii(ref char[] tab)
        {
            // Replaces the Polish letters listed below with base ASCII letters in place. Ś and ś
            // are not in this switch and pass through unchanged.
            for (int i = 0; i < tab.Length; i++)
            {
                switch (tab[i])
                {
                    case 'Ą':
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
