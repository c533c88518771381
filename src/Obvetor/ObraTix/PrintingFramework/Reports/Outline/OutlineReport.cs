/*
 * A report built on GridReport that adds two signature labels to the report header and a "signed
 * by" line to the report footer. PlaceElements first lets the base layout run. It then finds the
 * bricks produced by the two header labels and moves each one so it ends 2 units short of the
 * page's rightmost coordinate, keeping them on the page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Outline
{
    /// <summary>
    /// Raport formatujący dane w formie konspektu.
    /// </summary>
    public class OutlineReport : GridReport
    {
        /// <summary>
        /// Inicjalizuje nową instancję klasy
        /// <see cref="OutlineReport"/>.
        /// </summary>
        public OutlineReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Inicjalizuje nową instancję klasy
        /// <see cref="OutlineReport"/>
        /// używając <paramref name="container"/>.
        /// </summary>
        /// <param name="container"><see cref="IContainer"/> zawierający <see cref="OutlineReport"/>.</param>
        public OutlineReport(IContainer container)
        {
            // Adding the report to the container before initialization puts it under the
            // container's lifetime management along with the container's other components.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Rozmieszcza pola tak aby pole podpisów mieściło się na stronie.
        /// </summary>
        protected override void PlaceElements(float pageRightmost)
        {
            // The base layout runs first, so the bricks already exist and have their final sizes
            // before they are repositioned.
            base.PlaceElements(pageRightmost);
            List<VisualBrick> lw = new List<VisualBrick>();
            List<VisualBrick> sw = new List<VisualBrick>();
            NestedBrickIterator iter = GetNestedBrickIterator();
            while (iter.MoveNext()) {
                VisualBrick vb = iter.CurrentBrick as VisualBrick;
                // Only bricks whose Value equals "Anchored" are considered; both header labels
                // carry that text as their Tag.
                if (vb != null && "Anchored".Equals(vb.Value)) {
                    // Matching is by owning control, so bricks from other controls are left in
                    // place even if they carry the same Value.
                    if (xrLabelAccepted == vb.BrickOwner) {
                        lw.Add(vb);
                    } else if (xrLabelAccepted2 == vb.BrickOwner) {
                        sw.Add(vb);
                    }
                }
            }
            // Bricks are moved only after iteration finishes. Only X changes: with pageRightmost
            // 500 and a width of 369, X becomes 500 - 369 - 2 = 129.
            foreach (VisualBrick b in lw) {
                b.Location = new PointF(
                    pageRightmost - b.Size.Width - 2, b.Location.Y);
            }
            foreach (VisualBrick b in sw) {
                b.Location = new PointF(
                    pageRightmost - b.Size.Width - 2, b.Location.Y);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            this.xrLabelAccepted = new XRLabel();
            this.xrLabelAccepted2 = new XRLabel();
            this.xrLabel3 = new XRLabel();
            ((ISupportInitialize) (this)).BeginInit();
            this.xrLabelTitle1.StylePriority.UseBackColor = false;
            this.xrLabelTitle1.StylePriority.UseFont = false;
            this.xrLabelTitle1.StylePriority.UsePadding = false;
            this.xrLabelTitle1.StylePriority.UseTextAlignment = false;
            this.xrLabelDate.StylePriority.UseBackColor = false;
            this.xrLabelDate.StylePriority.UseFont = false;
            this.xrLabelDate.StylePriority.UseTextAlignment = false;
            this.xrLabelTitle2.StylePriority.UseBackColor = false;
            this.xrLabelTitle2.StylePriority.UseFont = false;
            this.xrLabelTitle2.StylePriority.UsePadding = false;
            this.xrLabelTitle2.StylePriority.UseTextAlignment = false;
            this.xrLabelAddress.StylePriority.UseFont = false;
            this.xrLabelAddress.StylePriority.UseTextAlignment = false;
            this.xrLabelCreatorHeader.StylePriority.UseFont = false;
            this.xrLabelCreatorHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelCreator.StylePriority.UseFont = false;
            this.xrLabelCreator.StylePriority.UseTextAlignment = false;
            this.xrLabelCommentsHeader.StylePriority.UseFont = false;
            this.xrLabelCommentsHeader.StylePriority.UsePadding = false;
            this.xrLabelCommentsHeader.StylePriority.UseTextAlignment = false;
            this.xrLabelCommentsContent.StylePriority.UseFont = false;
            this.xrLabelCommentsContent.StylePriority.UsePadding = false;
            this.xrLabelCommentsContent.StylePriority.UseTextAlignment = false;
            this.xrPageInfoCount.StylePriority.UseFont = false;
            this.xrPageInfoCount.StylePriority.UseTextAlignment = false;
            this.xrLabelApplication.StylePriority.UseBorders = false;
            this.xrLabelApplication.StylePriority.UseFont = false;
            this.ReportFooter.Controls.AddRange(new XRControl[] {
            this.xrLabel3});
            this.ReportFooter.HeightF = 127F;
            this.ReportFooter.Controls.SetChildIndex(this.xrLabelCommentsContent, 0);
            this.ReportFooter.Controls.SetChildIndex(this.xrLabelCommentsHeader, 0);
            this.ReportFooter.Controls.SetChildIndex(this.xrLabelCreator, 0);
            this.ReportFooter.Controls.SetChildIndex(this.xrLabelCreatorHeader, 0);
            this.ReportFooter.Controls.SetChildIndex(this.xrLabel3, 0);
            this.ReportHeader.Controls.AddRange(new XRControl[] {
            this.xrLabelAccepted2,
            this.xrLabelAccepted});
            this.ReportHeader.StylePriority.UseBorders = false;
            this.ReportHeader.Controls.SetChildIndex(this.xrLabelDate, 0);
            this.ReportHeader.Controls.SetChildIndex(this.xrLabelAddress, 0);
            this.ReportHeader.Controls.SetChildIndex(this.xrLabelTitle2, 0);
            this.ReportHeader.Controls.SetChildIndex(this.xrLabelTitle1, 0);
            this.ReportHeader.Controls.SetChildIndex(this.xrLabelAccepted, 0);
            this.ReportHeader.Controls.SetChildIndex(this.xrLabelAccepted2, 0);
            this.xrLabelAccepted.CanShrink = true;
            this.xrLabelAccepted.Font = new Font("Arial", 9.75F);
            this.xrLabelAccepted.LocationFloat = new DevExpress.Utils.PointFloat(0F, 26F);
            this.xrLabelAccepted.Name = "xrLabelAccepted";
            this.xrLabelAccepted.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelAccepted.SizeF = new SizeF(368.9584F, 23F);
            this.xrLabelAccepted.StylePriority.UseBackColor = false;
            this.xrLabelAccepted.StylePriority.UseFont = false;
            this.xrLabelAccepted.StylePriority.UseTextAlignment = false;
            this.xrLabelAccepted.Tag = "Anchored";
            this.xrLabelAccepted.Text = "Zatwierdził:";
            this.xrLabelAccepted.TextAlignment = TextAlignment.MiddleRight;

            this.xrLabelAccepted2.CanShrink = true;
            this.xrLabelAccepted2.Font = new Font("Arial", 9.75F);
            this.xrLabelAccepted2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 49F);
            this.xrLabelAccepted2.Name = "xrLabelAccepted2";
            this.xrLabelAccepted2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelAccepted2.SizeF = new SizeF(368.9169F, 23F);
            this.xrLabelAccepted2.StylePriority.UseBackColor = false;
            this.xrLabelAccepted2.StylePriority.UseFont = false;
            this.xrLabelAccepted2.StylePriority.UseTextAlignment = false;
            this.xrLabelAccepted2.Tag = "Anchored";
            this.xrLabelAccepted2.Text = "...................................................................";
            this.xrLabelAccepted2.TextAlignment = TextAlignment.BottomRight;

            this.xrLabel3.Font = new Font("Arial", 9.75F);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 102F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new SizeF(410F, 25F);
            this.xrLabel3.StylePriority.UseBackColor = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "Podpisał: ...................................................................";
            this.xrLabel3.TextAlignment = TextAlignment.MiddleLeft;
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.ReportFooter});
            this.Version = "12.1";
            ((ISupportInitialize) (this)).EndInit();

        }

        #endregion

        private IContainer components;
        private XRLabel xrLabel3;
        private XRLabel xrLabelAccepted2;
        /// <summary>
        /// These are the two header labels that PlaceElements identifies by reference.
        /// </summary>
        private XRLabel xrLabelAccepted;
    }
}
