
/*
 * Builds point style wrappers configured by the names of the columns that hold angle, speed,
 * status and log type.
 */
namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    public interface IStylesFactory
    {
        DirectionPointStyleWrp GetDirectionStyle(string angleColumnName);

        DriveDirectionPointStyleWrp GetDriveDirectionStyle(string angleColumnName, string speedColumnName, bool isModifiable);
        /// <summary>
        /// Same as the overload above, with an added otherSis flag.
        /// </summary>
        DriveDirectionPointStyleWrp GetDriveDirectionStyle(string angleColumnName, string speedColumnName, bool isModifiable, bool otherSis);

        DriveDirectionWithStatusPointStyleWrp GetDriveDirectionWithStatusStyle(string angleColumnName, string speedColumnName, string statusColumnName, string logTypeColumnName);
    }
}
