using System;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Base;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Builders;
using Obvetor.MapaSTv3.Core.Framework;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    /// <summary>
    /// Makes style wrappers: the wrapper that fits a Map Suite style, and the direction styles of
    /// vehicles built from the predefined point styles.
    /// </summary>
    public class StylesFactory : IStylesFactory
    {
        /// <summary>
        /// Wraps a style in the wrapper of its type; a style type with no wrapper throws
        /// NotSupportedException.
        /// </summary>
        public static StyleWrp FromStyle(Guid id, Style style)
        {
            if (style == null)
                throw new ArgumentException("Style can not be null");

            // The most derived types are tested first.
            if (style is DriveDirectionPointStyle)
                return DriveDirectionPointStyleWrp.CreateStyle(id, (DriveDirectionPointStyle)style);
            if (style is DirectionPointStyle)
                return DirectionPointStyleWrp.CreateStyle(id, (DirectionPointStyle)style);
            if (style is DriveDirectionWithStatusPointStyle)
                return new DriveDirectionWithStatusPointStyleWrp(id, (DriveDirectionWithStatusPointStyle)style);
            if (style is CellPointStyle)
                return CellPointStyleWrp.CreateStyle(id, (CellPointStyle)style);
            if (style is TextStyleEx)
                return TextStyleWrp.CreateStyle(id, (TextStyleEx)style);
            if (style is PointBaseStyle)
                return PointStyleWrp.CreateStyle(id, (PointBaseStyle)style);
            if (style is LineStyle)
                return LineStyleWrp.CreateStyle(id, (LineStyle)style);
            if (style is AreaStyle)
                return AreaStyleWrp.CreateStyle(id, (AreaStyle)style);

            throw new NotSupportedException(CoreStatements.DRAW_STYLE_NOT_SUPPORTED);
        }

        public DirectionPointStyleWrp GetDirectionStyle(string angleColumnName)
        {
            var style = new DirectionPointStyleWrp();
            style.AngleColumnName = angleColumnName;
            style.AnglePointStyle = (PointStyleWrp)Styles.Image16ArrowUpGreen.CloneDeep();
            style.FailurePointStyle = (PointStyleWrp)Styles.Circle8Black255.CloneDeep();
            return style;
        }

        public DriveDirectionPointStyleWrp GetDriveDirectionStyle(string angleColumnName, string speedColumnName, bool isModifiable)
        {
            return GetDriveDirectionStyle(angleColumnName, speedColumnName, isModifiable, false);
        }

        /// <summary>
        /// Moving vehicles get the arrow, stopped ones the dot: green for own vehicles, gray for
        /// other vehicles. A modifiable style gets copies of the predefined point styles, otherwise
        /// it draws with the predefined ones themselves.
        /// </summary>
        public DriveDirectionPointStyleWrp GetDriveDirectionStyle(string angleColumnName, string speedColumnName, bool isModifiable, bool otherSis)
        {
            var style = new DriveDirectionPointStyleWrp();
            style.AngleColumnName = angleColumnName;
            style.SpeedColumnName = speedColumnName;
            style.AnglePointStyle = Take(otherSis ? Styles.Image16ArrowUpGray : Styles.Image16ArrowUpGreen, isModifiable);
            style.StopPointStyle = Take(otherSis ? Styles.Circle8Gray255 : Styles.Circle8Green255, isModifiable);
            style.FailurePointStyle = Take(Styles.Circle8Black255, isModifiable);
            return style;
        }

        public DriveDirectionWithStatusPointStyleWrp GetDriveDirectionWithStatusStyle(string angleColumnName, string speedColumnName, string statusColumnName, string logTypeColumnName)
        {
            return new DriveDirectionWithStatusPointStyleWrp(Guid.NewGuid(),
                new DriveDirectionWithStatusPointStyle(angleColumnName, speedColumnName, statusColumnName, logTypeColumnName));
        }

        private static PointStyleList Styles
        {
            get { return CoreFramework.GlobalConfig.MapStylesEntry.PointStyles; }
        }

        private static PointStyleWrp Take(PointStyleWrp style, bool copy)
        {
            return copy ? (PointStyleWrp)style.CloneDeep() : style;
        }
    }
}
