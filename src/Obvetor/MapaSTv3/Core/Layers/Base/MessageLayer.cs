/*
 * Draws one on-screen message: a filled, outlined rectangle with the message kind's icon and the
 * haloed text inside it. ShowMessage stores the kind, the prepared text and the screen point, and
 * the next DrawCore draws them. ClearMessage nulls the text, which makes HasMessage false, and
 * DrawCore then draws nothing. Icons are looked up by casting the message kind to int and using it
 * as an index into messageIcons.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Properties;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers.Base
{
    public class MessageLayer : AdornmentLayer
    {
        #region Promenljive

        /// <summary>
        /// These three values are set together by ShowMessage and read only by DrawCore.
        /// </summary>
        private GeoMessageKind messageKind;
        private string messageText;

        private ScreenPointF screenPoint;

        private GeoFont textFont;
        private GeoBrush textBrush;
        private GeoPen textHaloPen;

        private GeoBrush maskFillBrush;
        private GeoPen maskOutlinePen;
        /// <summary>
        /// Padding in pixels added on each side of the icon and text when sizing the mask.
        /// </summary>
        private Int32 maskMargin;

        private GeoImage[] messageIcons;

        #endregion

        #region Konstruktori

        public MessageLayer()
        {
            this.textFont = new GeoFont("Arial", 12.0f, DrawingFontStyles.Bold);
            this.textBrush = new GeoSolidBrush(GeoColor.StandardColors.Red);
            this.textHaloPen = new GeoPen(GeoColor.StandardColors.White, 2.0f);

            this.maskFillBrush = new GeoSolidBrush(GeoColor.FromArgb(200, 254, 239, 180));
            this.maskOutlinePen = new GeoPen(GeoColor.FromArgb(255, 104, 125, 127), 1.0f);
            this.maskMargin = 10;

            // Indexed by the GeoMessageKind value cast to int: one entry for every kind.
            this.messageIcons = new GeoImage[Enum.GetValues(typeof(GeoMessageKind)).Length];
            this.messageIcons[(Int32)GeoMessageKind.Hint] = GeoBitmapExtensions.ToGeoImage(new GeoBitmap(Resources.Hint_32, true), ImageFormat.Png);
            this.messageIcons[(Int32)GeoMessageKind.Information] = GeoBitmapExtensions.ToGeoImage(new GeoBitmap(Resources.Info_32, true), ImageFormat.Png);
            this.messageIcons[(Int32)GeoMessageKind.Warning] = GeoBitmapExtensions.ToGeoImage(new GeoBitmap(Resources.Warning_32, true), ImageFormat.Png);
            this.messageIcons[(Int32)GeoMessageKind.Error] = GeoBitmapExtensions.ToGeoImage(new GeoBitmap(Resources.Error_32, true), ImageFormat.Png);
            // The other kinds show the icon of the four that they mean.
            this.messageIcons[(Int32)GeoMessageKind.AppOperation] = this.messageIcons[(Int32)GeoMessageKind.Hint];
            this.messageIcons[(Int32)GeoMessageKind.Progress] = this.messageIcons[(Int32)GeoMessageKind.Information];
            this.messageIcons[(Int32)GeoMessageKind.Subscription] = this.messageIcons[(Int32)GeoMessageKind.Information];
            this.messageIcons[(Int32)GeoMessageKind.UserError] = this.messageIcons[(Int32)GeoMessageKind.Warning];
            this.messageIcons[(Int32)GeoMessageKind.SystemError] = this.messageIcons[(Int32)GeoMessageKind.Error];
        }

        #endregion

        #region Svojstva

        public GeoFont TextFont
        {
            get { return this.textFont; }
            set { this.textFont = value; }
        }

        public GeoBrush TextBrush
        {
            get { return this.textBrush; }
            set { this.textBrush = value; }
        }

        public GeoPen TextHaloPen
        {
            get { return this.textHaloPen; }
            set { this.textHaloPen = value; }
        }

        public GeoBrush MaskFillBrush
        {
            get { return this.maskFillBrush; }
            set { this.maskFillBrush = value; }
        }

        public GeoPen MaskOutlinePen
        {
            get { return this.maskOutlinePen; }
            set { this.maskOutlinePen = value; }
        }

        public Int32 MaskMargin
        {
            get { return this.maskMargin; }
            set { this.maskMargin = value; }
        }

        /// <summary>
        /// Null or empty text counts as no message, so ShowMessage with an empty string hides it
        /// the same way ClearMessage does.
        /// </summary>
        public Boolean HasMessage
        {
            get { return !String.IsNullOrEmpty(this.messageText); }
        }

        #endregion

        #region Metode

        /// <summary>
        /// Example with screenPoint (400,300), text width 200, a 32×32 icon and margin 10. The text
        /// point is (400−100−16, 302) = (284, 302). The mask runs from (284−10−16, 302−10−16) =
        /// (258, 276) to (400+10+100, 302+10+16) = (510, 328). The mask height comes only from the
        /// icon height and the margin.
        /// </summary>
        protected override void DrawCore(GeoCanvas canvas, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (!this.HasMessage) return;

            // The x and y offsets passed to DrawArea are both zero.
            Single sx, sy;

            // mere
            GeoImage messageIcon = this.messageIcons[(Int32)this.messageKind];
            DrawingRectangleF messageSize = canvas.MeasureText(this.messageText, this.textFont);

            PointF messageTextPoint = new PointF(this.screenPoint.X - messageSize.Width / 2.0f - messageIcon.GetWidth() / 2, this.screenPoint.Y + 2.0f);

            PointF maskTopLeft = new PointF(messageTextPoint.X - this.maskMargin - messageIcon.GetWidth() / 2, messageTextPoint.Y - this.maskMargin - messageIcon.GetHeight() / 2);
            PointF maskBottomRight = new PointF(this.screenPoint.X + this.maskMargin + messageSize.Width / 2.0f, messageTextPoint.Y + this.maskMargin + messageIcon.GetHeight() / 2);

            // crtanje
            sx = sy = 0f;

            ScreenPointF[] maskPoints = new ScreenPointF[]
            {
                new ScreenPointF(maskTopLeft.X, maskTopLeft.Y),
                new ScreenPointF(maskBottomRight.X, maskTopLeft.Y),
                new ScreenPointF(maskBottomRight.X, maskBottomRight.Y),
                new ScreenPointF(maskTopLeft.X, maskBottomRight.Y),
            };
            // The mask is drawn at LevelTwo, below the icon and text at LevelFour. The outline pen
            // is drawn before the fill brush.
            canvas.DrawArea(new List<ScreenPointF[]>() { maskPoints }, this.maskOutlinePen, this.maskFillBrush, DrawingLevel.LevelTwo, sx, sy, PenBrushDrawingOrder.PenFirst);

            // The icon goes at messageTextPoint, to the left of the text, while the text itself is
            // anchored at the original screenPoint.
            canvas.DrawScreenImageWithoutScaling(messageIcon, messageTextPoint.X, messageTextPoint.Y, DrawingLevel.LevelFour, 0f, 0f, 0f);
            canvas.DrawText(this.messageText, this.textFont, this.textBrush, this.textHaloPen, new ScreenPointF[] { this.screenPoint }, DrawingLevel.LevelFour, 0f, 0f, 0f);
        }

        /// <summary>
        /// This only stores state and replaces any earlier message. The message shows up the next
        /// time the layer is drawn.
        /// </summary>
        public void ShowMessage(GeoMessageKind messageKind, String messageText, PointShape mapPoint, ScreenPointF screenPoint)
        {
            this.messageKind = messageKind;
            this.messageText = PrepareText(messageText);
            this.screenPoint = screenPoint;
        }

        public void ClearMessage()
        {
            this.messageText = null;
        }

        /// <summary>
        /// Both &lt;BR&gt; and {LF} become Environment.NewLine, so "A&lt;BR&gt;B{LF}C" draws as
        /// three lines. A null text throws a NullReferenceException at the first Replace.
        /// </summary>
        private static String PrepareText(String text)
        {
            text = text.Replace("<BR>", Environment.NewLine);
            text = text.Replace("{LF}", Environment.NewLine);
            return text;
        }

        #endregion
    }
}
