/*
 * One drop-down row: the zoom level wrapper used as the edit value, plus the level name and scale
 * text shown in the Poziom and Skala columns.
 */
using System;
using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;

namespace Obvetor.MapaSTv3.Gui.Controls.ZoomLevel
{
    public class ZoomLevelComboItem
    {
        private readonly ZoomLevelWrp zoomLevel;
        private readonly int sequenceNumber;

        private readonly string name;
        private readonly string scale;

        public ZoomLevelComboItem(ZoomLevelWrp zoomLevel, int sequenceNumber)
        {
            this.zoomLevel = zoomLevel;
            this.sequenceNumber = sequenceNumber;

            // Example: scale 25000 with number 3 gives "Poziom 3" and "1 : 25000"; a scale of zero
            // or below gives "Brak" and an empty scale.
            if (this.zoomLevel.Scale > 0)
            {
                name = "Poziom " + sequenceNumber;
                scale = "1 : " + Convert.ToInt32(this.zoomLevel.Scale);
            }
            else
            {
                name = "Brak";
                scale = string.Empty;
            }
        }

        /// <summary>
        /// Used for rows with no wrapper, such as the leading "Brak" row, so ZoomLevel stays null.
        /// </summary>
        public ZoomLevelComboItem(string name, string scale, int sequenceNumber)
        {
            this.name = name;
            this.scale = scale;
            this.sequenceNumber = sequenceNumber;
        }

        public ZoomLevelWrp ZoomLevel
        {
            get { return zoomLevel; }
        }

        public string Name
        {
            get { return name; }
        }

        public string Scale
        {
            get { return scale; }
        }
    }
}
