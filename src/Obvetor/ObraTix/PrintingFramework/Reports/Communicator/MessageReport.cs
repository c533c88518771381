/*
 * Fills a message report for printing. LoadData sets the sender and time labels from the first
 * message only. It joins the content of every message into one HTML table for the rich-text
 * control. When recipient data is given, it builds a new tree list whose rows are reordered so
 * each root entity is followed depth-first by its descendants. That tree takes the designer's
 * columns, replaces the control in the container and is sorted. Before printing, the container's
 * tree is collapsed if it has a data source or nodes.
 */
namespace Obvetor.ObraTix.PrintingFramework.Reports.Communicator
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    using DevExpress.XtraTreeList;

    using GUIFramework.Controls;

    using Model.Abstract.Communicator;
    using Model.Facade;

    /// <summary>
    /// Klasa reprezentująca raport wiadomości
    /// </summary>
    public partial class MessageReport : ReportTemplate
    {
        /// <summary>
        /// Inicjalizuje nową instancję klasy MessageReport.
        /// </summary>
        public MessageReport()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Ładuje dane do raportu
        /// </summary>
        /// <param name="msg">Wiadomości, których treść trafia do raportu</param>
        /// <param name="sourceTreeDataSource">Źródło danych dla drzewa z adresatami</param>
        public void LoadData(List<ICommunicatorMessage> msg, IList sourceTreeDataSource)
        {
            #region Metadane

            // msg must hold at least one message: an empty list throws here, and every later
            // metadata value also comes from msg[0].
            this.xrLabelSender.Text = string.Format("Nadawca: {0}", msg[0].SenderOU.NumberAndName);
            var timeBuilder = new StringBuilder();
            // The label reads sent or received time depending on whether the first message is in
            // the manager's sent collection.
            if (Framework.CommunicatorManager.SentMessages.Contains(msg[0]))
            {
                timeBuilder.AppendLine(string.Format("Czas wysłania: {0}", msg[0].Sent.ToString("dd-MM-yyyy HH:mm:ss")));
            }
            else
            {
                timeBuilder.Append(string.Format("Czas otrzymania: {0}", msg[0].Received.ToString("dd-MM-yyyy HH:mm:ss")));
            }

            this.xrLabelTime.Text = timeBuilder.ToString();

            #endregion

            #region Treść

            // budowana jest wyrażona w HTML reprezentacja treści wiadomości
            timeBuilder.Remove(0, timeBuilder.Length);
            // The builder used for the time label is reused here. It was just cleared, so the HTML
            // starts empty.
            timeBuilder.Append("<html><body><font size=\"2\" face=\"Tahoma\">");
            timeBuilder.Append("<table border=\"0\" cellpadding=\"1\">");

            foreach (ICommunicatorMessage message in msg)
            {
                if (message.Content != null)
                {
                    // jeżeli treść wiadomości nie zawiera znaczników <BR>, znaki nowych linii zamieniane są na takie znaczniki
                    string convertedContent = string.Empty;
                    // The check ignores case, so content holding "<br>" or "<Br>" is used
                    // unchanged, along with any raw line breaks it also contains.
                    if (message.Content.ToUpper().Contains("<BR>"))
                    {
                        convertedContent = message.Content;
                    }
                    else
                    {
                        // CRLF is replaced first so that it gives one break, not two. For example,
                        // "a\r\nb\rc" becomes "a<BR>b<BR>c".
                        convertedContent = message.Content.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "<BR>");
                    }

                    // Content that is empty adds no row, and null content was skipped above, so
                    // each row holds visible text.
                    if (!string.IsNullOrEmpty(convertedContent))
                    {
                        timeBuilder.Append(string.Format("<tr><td align=\"left\">{0}</td></tr>", convertedContent));
                    }
                }
            }

            timeBuilder.Append("</table>");
            timeBuilder.Append("</font></body></html>");
            this.xrRichTextContent.Html = timeBuilder.ToString().Trim();

            #endregion

            #region Tree

            // With a null source, the designer's tree stays in the container.
            if (sourceTreeDataSource != null)
            {
                // A new tree is built rather than filling treeListAddresses.
                TreeList destTree = new ObvetorTreeList
                {
                    OptionsPrint =
                    {
                        PrintAllNodes = false,
                        PrintReportFooter = false,
                        PrintTreeButtons = false
                    }
                };

                // The new tree receives the designer's column definitions, so column 0 is Time and
                // column 2 is StatusName when SortTreeList runs.
                this.treeListAddresses.Columns.AssignTo(destTree.Columns);

                // Roots are entities without ParentId. Items that do not implement IParentEntity
                // never reach the new list.
                IParentEntity[] parentNodes = sourceTreeDataSource.OfType<IParentEntity>().Where(x => x.ParentId.HasValue == false).ToArray();
                if (parentNodes != null && parentNodes.Length > 0)
                {
                    // The new list has the source's runtime type and needs a parameterless
                    // constructor. Source [A root, B child of A, C root, D child of B] yields [A,
                    // B, D, C]. With no roots, DataSource stays unset.
                    IList list = Activator.CreateInstance(sourceTreeDataSource.GetType()) as IList;
                    foreach (var parentNode in parentNodes)
                    {
                        this.AppendEntityChildren(parentNode, list, sourceTreeDataSource);
                    }

                    destTree.DataSource = list;
                }

                destTree.ForceInitialize();

                // The old control is detached before the swap. With SyncBounds off, the container
                // keeps its designed bounds.
                this.winControlContainer1.WinControl = null;
                this.winControlContainer1.SyncBounds = false;
                this.winControlContainer1.WinControl = destTree;

                // Sorting runs after the tree is attached and initialized.
                this.SortTreeList(destTree);
            }

            #endregion
        }

        /// <summary>
        /// Dodaje obiekt do kolekcji.
        /// </summary>
        /// <param name="parentEntity">Obiekt dodawany wraz z potomkami</param>
        /// <param name="newDataSource">Kolekcja docelowa</param>
        /// <param name="oldDataSource">Kolekcja źródłowa</param>
        private void AppendEntityChildren(IParentEntity parentEntity, IList newDataSource, IList oldDataSource)
        {
            // The parent is added before its children, so the list is in pre-order. Each call
            // scans the whole source for direct children.
            newDataSource.Add(parentEntity);
            foreach (IParentEntity node in oldDataSource.OfType<IParentEntity>().Where(e =>
                                                                                           {
                                                                                               if (e.ParentId.HasValue && e.ParentId.Value == parentEntity.Id)
                                                                                               {
                                                                                                   // An entity that names itself as parent is not
                                                                                                   // visited again, which stops endless recursion on
                                                                                                   // that case.
                                                                                                   return e.Id != parentEntity.Id;
                                                                                               }

                                                                                               return false;
                                                                                           }))
            {
                this.AppendEntityChildren(node, newDataSource, oldDataSource);
            }
        }

        /// <summary>
        /// Sortuje drzewko wg zadanych parametrów.
        /// </summary>
        /// <param name="destTree">Sortowane drzewo</param>
        private void SortTreeList(TreeList destTree)
        {
            // sortowanie malejące po czasie statusu, a następnie po statusie
            destTree.Columns[0].SortOrder = SortOrder.Descending;
            // Time is the first sort key and StatusName the second, both descending.
            destTree.Columns[0].SortIndex = 1;
            destTree.Columns[2].SortOrder = SortOrder.Descending;
            destTree.Columns[2].SortIndex = 2;
        }

        /// <summary>
        /// Przed wydrukowaniem.
        /// </summary>
        /// <param name="sender">Źródło zdarzenia</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void WinControlContainer_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The tree is collapsed before printing. Because PrintAllNodes is off on the tree
            // built in LoadData, only top-level rows are printed.
            if ((this.winControlContainer1.WinControl as TreeList).DataSource != null || (this.winControlContainer1.WinControl as TreeList).Nodes.Count > 0)
            {
                (this.winControlContainer1.WinControl as TreeList).CollapseAll();
            }
        }
    }
}
