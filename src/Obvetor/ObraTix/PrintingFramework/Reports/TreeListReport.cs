/*
 * Prints a tree list inside the shared report template, either the caller's whole tree or a copy
 * holding only the focused record and its descendants. LoadTree chooses the tree and puts it into
 * the detail band's control container, and records in a flag whether the copied tree needs
 * expanding. The before-print handler reads that flag, so LoadTree must run before the document is
 * created. GetPageRightmost narrows the right edge the template uses to the widest content
 * actually laid out on the first page.
 */
using Obvetor.ObraTix.GUIFramework.Controls;
using Obvetor.ObraTix.Model.Facade;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace Obvetor.ObraTix.PrintingFramework.Reports
{
    /// <summary>
    /// Creates a printable DevExpress report containing a <see cref="TreeList"/>.
    /// </summary>
    public class TreeListReport : ReportTemplate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Host that renders a Windows Forms tree list as report content; LoadTree replaces the
        /// control it holds.
        /// </summary>
        private WinControlContainer winControlContainer1;
        private TreeList treeList1;
        /// <summary>
        /// Set only when LoadTree has built a filtered copy from parent entities; the print handler
        /// reads it to expand that copy.
        /// </summary>
        private bool shouldExpand;

        /// <summary>
        /// Creates a printable DevExpress report containing a <see cref="TreeList"/>.
        /// </summary>
        public TreeListReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the source <see cref="TreeList"/> into a new <see cref="TreeList"/> containing the selected options. 
        /// </summary>
        /// <param name="sourceTree">The source <see cref="TreeList"/> to load.</param>
        /// <param name="selectedOnly"><c>true</c> to only load selected nodes and their children in the new <see cref="TreeList"/>; otherwise, <c>false</c> to load all nodes from the source <see cref="TreeList"/>.</param>
        public void LoadTree(TreeList sourceTree, bool selectedOnly)
        {
            // Reset first so that a value left by an earlier call cannot expand a tree loaded
            // later.
            shouldExpand = false;
            if (selectedOnly)
            {
                // The copy is keyed on Id and ParentId, so it shows the hierarchy of the entities,
                // and it reuses the source's columns.
                TreeList tree = new ObvetorTreeList();
                tree.Name = sourceTree.Name;
                tree.KeyFieldName = "Id";
                tree.ParentFieldName = "ParentId";
                sourceTree.Columns.AssignTo(tree.Columns);

                if (sourceTree.DataSource is IList)
                {
                    // A null or non-entity focused record takes the else branch and prints only
                    // that one record.
                    IParentEntity entity = sourceTree.GetDataRecordByNode(sourceTree.FocusedNode) as IParentEntity;

                    if (entity != null)
                    {
                        // Building a list of the same type as the source needs that type to have a
                        // parameterless constructor, or the call throws.
                        IList newDataSource = Activator.CreateInstance(sourceTree.DataSource.GetType()) as IList;
                        // Collects the focused entity first and then its descendants. If A is
                        // focused with children B and C, and B has child D, the list becomes A, B,
                        // D, C.
                        AppendEntityChildren(entity, newDataSource, sourceTree.DataSource as IList);
                        tree.DataSource = newDataSource;
                        shouldExpand = true;
                    }
                    else
                    {
                        // Without a parent entity no subtree can be gathered, so the focused
                        // record itself becomes the data source.
                        tree.DataSource = sourceTree.GetDataRecordByNode(sourceTree.FocusedNode);
                    }

                }
                else
                {
                    tree.DataSource = sourceTree.GetDataRecordByNode(sourceTree.FocusedNode);
                }
                // Builds the nodes from the new data source now instead of waiting for the tree to
                // be shown.
                tree.ForceInitialize();

                // The old control is detached and bound syncing turned off before the new control
                // is attached, so the container keeps its designer size and does not take the size
                // of the tree.
                winControlContainer1.WinControl = null;
                winControlContainer1.SyncBounds = false;
                winControlContainer1.WinControl = tree;
            }
            else
            {
                winControlContainer1.WinControl = null;
                winControlContainer1.SyncBounds = false;
                winControlContainer1.WinControl = sourceTree;
            }
        }

        /// <summary>
        /// Gets the rightmost position (nearest to the right page margin without going past it) that exists on the current page.
        /// </summary>
        /// <returns>The rightmost position (nearest to the right page margin without going past it) that exists on the current page.</returns>
        protected override float GetPageRightmost()
        {
            // result holds the rightmost laid-out brick edge, and margin holds the usable page
            // width scaled by the report unit.
            float result = 0;
            float margin = 0;

            // Bricks are scanned only when the document has more than one page; with one page
            // result stays 0 and the margin is returned.
            if (this.PrintingSystem.Document != null && this.PrintingSystem.Document.Pages != null && this.PrintingSystem.Document.Pages.Count > 1)
            {
                var iterator = new DevExpress.XtraPrinting.Native.NestedBrickIterator(this.PrintingSystem.Document.Pages[0].InnerBricks);
                while (iterator.MoveNext())
                {
                    VisualBrick brick = iterator.CurrentBrick as VisualBrick;

                    // Bricks whose value is "Anchored" are ignored, so they do not push the edge
                    // outward.
                    if (brick != null && !"Anchored".Equals(brick.Value))
                    {
                        if (brick.Rect.Right > result)
                        {
                            result = brick.Rect.Right;
                        }
                    }
                }
            }

            switch (this.ReportUnit)
            {
                case DevExpress.XtraReports.UI.ReportUnit.HundredthsOfAnInch:
                    {
                        // The usable width is converted with the inch unit and divided by 100 to
                        // match hundredths of an inch.
                        margin = DevExpress.XtraPrinting.GraphicsUnitConverter.Convert(this.PrintingSystem.PageSettings.UsablePageSize.Width, GraphicsUnit.Inch, GraphicsUnit.Document) / 100;
                        break;
                    }
                default:
                    {
                        // Any other report unit is treated as metric: the width is converted with
                        // the millimetre unit and divided by 10.
                        margin = DevExpress.XtraPrinting.GraphicsUnitConverter.Convert(this.PrintingSystem.PageSettings.UsablePageSize.Width, GraphicsUnit.Millimeter, GraphicsUnit.Document) / 10;
                        break;
                    }
            }

            // The content edge is used only when it lies within the page. With a margin of 650, a
            // result of 500 gives 500, while a result of 0 or 700 gives 650.
            return result > 0 && result < margin ? result : margin;
        }

        /// <summary>
        /// Walks the flat source list depth first and adds the parent before each child in source
        /// order. Entries whose ParentId equals their own Id are left out, so they do not recurse
        /// into themselves.
        /// </summary>
        private void AppendEntityChildren(IParentEntity parentEntity, IList newDataSource, IList oldDataSource)
        {
            newDataSource.Add(parentEntity);
            IEnumerable<IParentEntity> children = from e in oldDataSource.OfType<IParentEntity>()
                                                  where e.ParentId.HasValue && e.ParentId.Value == parentEntity.Id && e.Id != parentEntity.Id
                                                  select e;
            foreach (IParentEntity child in children)
            {
                AppendEntityChildren(child, newDataSource, oldDataSource);
            }
        }

        private void WinControlContainer_BeforePrint(object sender, PrintEventArgs e)
        {
            // A copied subtree would otherwise print with its nodes collapsed, so it is fully
            // expanded just before the container renders.
            if (shouldExpand)
            {
                (winControlContainer1.WinControl as TreeList).ExpandAll();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.winControlContainer1 = new DevExpress.XtraReports.UI.WinControlContainer();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // xrLabelTitle1
            // 
            this.xrLabelTitle1.StylePriority.UseBackColor = false;
            this.xrLabelTitle1.StylePriority.UseFont = false;
            this.xrLabelTitle1.StylePriority.UsePadding = false;
            this.xrLabelTitle1.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelDate
            // 
            this.xrLabelDate.StylePriority.UseBackColor = false;
            this.xrLabelDate.StylePriority.UseFont = false;
            this.xrLabelDate.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelTitle2
            // 
            this.xrLabelTitle2.StylePriority.UseBackColor = false;
            this.xrLabelTitle2.StylePriority.UseFont = false;
            this.xrLabelTitle2.StylePriority.UsePadding = false;
            this.xrLabelTitle2.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelAddress
            // 
            this.xrLabelAddress.StylePriority.UseFont = false;
            this.xrLabelAddress.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelCreatorHeader
            // 
            this.xrLabelCreatorHeader.StylePriority.UseFont = false;
            this.xrLabelCreatorHeader.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelCreator
            // 
            this.xrLabelCreator.StylePriority.UseFont = false;
            this.xrLabelCreator.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelCommentsHeader
            // 
            this.xrLabelCommentsHeader.StylePriority.UseFont = false;
            this.xrLabelCommentsHeader.StylePriority.UsePadding = false;
            this.xrLabelCommentsHeader.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelCommentsContent
            // 
            this.xrLabelCommentsContent.StylePriority.UseFont = false;
            this.xrLabelCommentsContent.StylePriority.UsePadding = false;
            this.xrLabelCommentsContent.StylePriority.UseTextAlignment = false;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.winControlContainer1});
            this.Detail.HeightF = 62.58332F;
            // 
            // xrPageInfoCount
            // 
            this.xrPageInfoCount.StylePriority.UseFont = false;
            this.xrPageInfoCount.StylePriority.UseTextAlignment = false;
            // 
            // xrLabelApplication
            // 
            this.xrLabelApplication.StylePriority.UseBorders = false;
            this.xrLabelApplication.StylePriority.UseFont = false;
            // 
            // treeList1
            // 
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.Size = new System.Drawing.Size(601, 60);
            this.treeList1.TabIndex = 0;
            // 
            // winControlContainer1
            // 
            this.winControlContainer1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.winControlContainer1.Name = "winControlContainer1";
            this.winControlContainer1.SizeF = new System.Drawing.SizeF(626F, 62F);
            this.winControlContainer1.WinControl = this.treeList1;
            this.winControlContainer1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.WinControlContainer_BeforePrint);
            // 
            // TreeListReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.ReportFooter});
            this.Version = "12.1";
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
