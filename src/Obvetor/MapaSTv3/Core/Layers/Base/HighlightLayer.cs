/*
 * Draws a set of highlighted features using point, line and area styles, with optional text
 * labels. It can also draw an attribution string in the lower-left corner of the screen. Blink
 * starts a worker thread running Blinking, which flips IsVisible on and off through delegates
 * wrapped by ContextDelegate.Create. When the blinking ends, visibility is set from
 * HideAfterBlinking and the Highlighted event is raised. BlinkToggled is raised once for each
 * flip.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using Obvetor.Geo.Common.Threading;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Base;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers.Base
{
    public class HighlightLayer : Layer
    {
        #region Promenljive

        /// <summary>
        /// This one instance is created here, never replaced, and exposed through Features, so
        /// callers fill or clear it directly.
        /// </summary>
        private Collection<Feature> features = new Collection<Feature>();
        private PointStyle pointStyle = new PointStyle();
        private LineStyle lineStyle = new LineStyle();
        private AreaStyle areaStyle = new AreaStyle();
        private TextStyleEx addressStyle = new TextStyleEx();

        /// <summary>
        /// BlinkCount counts full on/off cycles and BlinkInterval is milliseconds per flip. With
        /// the defaults of 10 and 300, Blinking makes 20 flips over about 6 seconds.
        /// </summary>
        private int blinkCount = 10;
        private int blinkInterval = 300;
        private bool hideAfterBlinking = true;

        /// <summary>
        /// These are created once in the constructor. Blinking calls them from the worker thread
        /// instead of calling the handlers directly.
        /// </summary>
        private SimpleContextEventHandler blinkToggleMediator;
        private SimpleContextEventHandler highlightedMediator;

        /// <summary>
        /// If true, labels show every column found on any feature. If false, they show only
        /// descriptionColumnName, and no labels are drawn when that is null or empty.
        /// </summary>
        private bool showAllFeatureColumns;
        private string descriptionColumnName;

        private string leftAttribution;

        #endregion

        #region Konstruktori

        public HighlightLayer()
        {
            this.blinkToggleMediator = ContextDelegate.Create(new SimpleContextEventHandler(BlinkToggle_Safe)) as SimpleContextEventHandler;
            this.highlightedMediator = ContextDelegate.Create(new SimpleContextEventHandler(Highlighted_Safe)) as SimpleContextEventHandler;
        }

        #endregion

        #region Događaji

        public event EventHandler BlinkToggled;
        public event EventHandler Highlighted;

        #endregion

        #region Svojstva

        public Collection<Feature> Features
        {
            get { return this.features; }
        }

        public PointStyle PointStyle
        {
            get { return this.pointStyle; }
            set { this.pointStyle = value; }
        }

        public LineStyle LineStyle
        {
            get { return this.lineStyle; }
            set { this.lineStyle = value; }
        }

        public AreaStyle AreaStyle
        {
            get { return this.areaStyle; }
            set { this.areaStyle = value; }
        }

        public TextStyleEx AddressStyle
        {
            get { return this.addressStyle; }
            set { this.addressStyle = value; }
        }

        public int BlinkCount
        {
            get { return this.blinkCount; }
            set { this.blinkCount = value; }
        }

        public int BlinkInterval
        {
            get { return this.blinkInterval; }
            set { this.blinkInterval = value; }
        }

        public bool HideAfterBlinking
        {
            get { return this.hideAfterBlinking; }
            set { this.hideAfterBlinking = value; }
        }

        public bool ShowAllFeatureColumns
        {
            get { return this.showAllFeatureColumns; }
            set { this.showAllFeatureColumns = value; }
        }

        public string DescriptionColumnName
        {
            get { return this.descriptionColumnName; }
            set { this.descriptionColumnName = value; }
        }

        public string LeftAttribution
        {
            get { return this.leftAttribution; }
            set { this.leftAttribution = value; }
        }

        #endregion

        #region Metode

        /// <summary>
        /// The current count and interval are copied into BlinkThreadData, so changing the
        /// properties later does not affect a blink already running. Each call starts its own
        /// thread and does not wait for earlier ones.
        /// </summary>
        public void Blink()
        {
            Thread blinkThread = new Thread(new ParameterizedThreadStart(Blinking));
            blinkThread.Start(new BlinkThreadData() { BlinkCount = this.blinkCount, BlinkInterval = this.blinkInterval });
        }

        protected virtual void OnBlinkToggled(EventArgs args)
        {
            if (this.BlinkToggled != null)
            {
                this.BlinkToggled(this, args);
            }
        }

        protected virtual void OnHighlighted(EventArgs args)
        {
            if (this.Highlighted != null)
            {
                this.Highlighted(this, args);
            }
        }

        /// <summary>
        /// One candidate collection is shared by all four styles in this pass. The attribution text
        /// is drawn even when there are no features.
        /// </summary>
        protected override void DrawCore(GeoCanvas canvas, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (this.features.Any())
            {
                var simpleCandidateCollection = new Collection<SimpleCandidate>();

                this.pointStyle.Draw(this.features, canvas, simpleCandidateCollection, labelsInAllLayers);
                this.lineStyle.Draw(this.features, canvas, simpleCandidateCollection, labelsInAllLayers);
                this.areaStyle.Draw(this.features, canvas, simpleCandidateCollection, labelsInAllLayers);

                if (this.showAllFeatureColumns)
                {
                    // Multiline labels are used if any feature has more than one column. For
                    // features with columns {Name, Street} and {Name}, MultilineText is true and
                    // the columns are Name, then Street, in the order they are first seen.
                    this.addressStyle.MultilineText = this.features.Any(feature => feature.ColumnValues != null && feature.ColumnValues.Count > 1);
                    this.addressStyle.TextColumnsNames.Clear();

                    foreach (var s in this.features.SelectMany(feature => feature.ColumnValues.Keys).Distinct())
                    {
                        this.addressStyle.TextColumnsNames.Add(s);
                    }

                    this.addressStyle.Draw(this.features, canvas, simpleCandidateCollection, labelsInAllLayers);
                }
                else if (!string.IsNullOrEmpty(this.descriptionColumnName))
                {
                    // A single description column always gives one line of text, even if an
                    // earlier pass left MultilineText set to true.
                    this.addressStyle.MultilineText = false;
                    this.addressStyle.TextColumnsNames.Clear();
                    this.addressStyle.TextColumnsNames.Add(this.descriptionColumnName);

                    this.addressStyle.Draw(this.features, canvas, simpleCandidateCollection, labelsInAllLayers);
                }
            }

            if (!string.IsNullOrEmpty(this.leftAttribution))
            {
                var font = new GeoFont("Arial", 8.0f);
                var brush = new GeoSolidBrush(GeoColor.StandardColors.Black);

                var size = canvas.MeasureText(this.leftAttribution, font);
                // The measured rectangle's center plus a 7.5-pixel margin places the text against
                // the left and bottom edges. Screen y grows downward, so canvas.Height minus the
                // offsets is near the bottom.
                canvas.DrawTextWithScreenCoordinate(this.leftAttribution, font, brush, size.CenterX + 7.5f, canvas.Height - size.CenterY - 7.5f, DrawingLevel.LabelLevel);
            }
        }

        private class BlinkThreadData
        {
            #region Svojstva

            public int BlinkCount { get; set; }
            public int BlinkInterval { get; set; }

            #endregion
        }

        /// <summary>
        /// The loop makes BlinkCount × 2 flips, sleeping BlinkInterval after each one. An even
        /// number of flips ends in the starting state. If BlinkCount is 0 or less, the loop is
        /// skipped and Highlighted fires at once.
        /// </summary>
        private void Blinking(object data)
        {
            BlinkThreadData blinkData = data as BlinkThreadData;

            for (int i = 0; i < blinkData.BlinkCount * 2; i++)
            {
                this.blinkToggleMediator(this, EventArgs.Empty);
                Thread.Sleep(blinkData.BlinkInterval);
            }

            this.highlightedMediator(this, EventArgs.Empty);
        }

        private void BlinkToggle_Safe(object sender, object args)
        {
            // Each flip inverts the current visibility and then raises BlinkToggled with the same
            // args.
            this.IsVisible = !this.IsVisible;
            OnBlinkToggled(args as EventArgs);
        }

        private void Highlighted_Safe(object sender, object args)
        {
            // The final state ignores what visibility was before blinking: hidden when
            // HideAfterBlinking is true, visible otherwise.
            this.IsVisible = !this.hideAfterBlinking;
            OnHighlighted(args as EventArgs);
        }

        #endregion
    }
}
