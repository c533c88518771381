/*
 * Serves the GUI's images as read-only static properties, each of which builds a new square Bitmap
 * on every read. Every property passes a single size to Blank, which returns a bitmap of that
 * width and height. The suffix _16 or _32 matches the size passed, and the two logo properties
 * differ only in size. Because nothing is cached, each read gives a distinct object that the
 * caller owns.
 */
using System.Drawing;

namespace Obvetor.MapaSTv3.Gui.Properties
{
    /// <summary>
    /// The images of the map GUI. The image files are not part of the sources: each is a blank
    /// placeholder of the size its name gives (48 where the name gives none).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// A 16 × 16 bitmap. Reading the property twice gives two separate objects, so comparing
        /// two reads by reference is false.
        /// </summary>
        internal static Bitmap Accept_16 { get { return Blank(16); } }
        internal static Bitmap Add_16 { get { return Blank(16); } }
        internal static Bitmap Address_16 { get { return Blank(16); } }
        /// <summary>
        /// The _32 properties return 32 × 32 bitmaps, twice the side and four times the pixels of a
        /// _16 one: 1024 against 256.
        /// </summary>
        internal static Bitmap Appearance_32 { get { return Blank(32); } }
        internal static Bitmap ApplicationTile_32 { get { return Blank(32); } }
        internal static Bitmap ArrowDown_16 { get { return Blank(16); } }
        internal static Bitmap ArrowUp_16 { get { return Blank(16); } }
        internal static Bitmap Balloon_16 { get { return Blank(16); } }
        internal static Bitmap Building_16 { get { return Blank(16); } }
        internal static Bitmap BulbOn_16 { get { return Blank(16); } }
        internal static Bitmap Cache_16 { get { return Blank(16); } }
        internal static Bitmap ClipboardCopy_16 { get { return Blank(16); } }
        internal static Bitmap ColumnAdd_16 { get { return Blank(16); } }
        internal static Bitmap ColumnBestFit_16 { get { return Blank(16); } }
        internal static Bitmap ColumnRemove_16 { get { return Blank(16); } }
        internal static Bitmap Columns_16 { get { return Blank(16); } }
        internal static Bitmap Design_16 { get { return Blank(16); } }
        internal static Bitmap DirectoryGlobal_16 { get { return Blank(16); } }
        internal static Bitmap DirectoryUser_16 { get { return Blank(16); } }
        internal static Bitmap Edit_16 { get { return Blank(16); } }
        internal static Bitmap Emergency_16 { get { return Blank(16); } }
        internal static Bitmap Export_16 { get { return Blank(16); } }
        internal static Bitmap EyeRemove_16 { get { return Blank(16); } }
        internal static Bitmap Eye_16 { get { return Blank(16); } }
        internal static Bitmap FeatureGroupSelected_16 { get { return Blank(16); } }
        internal static Bitmap FeatureGroup_16 { get { return Blank(16); } }
        internal static Bitmap FilterRemove_16 { get { return Blank(16); } }
        internal static Bitmap Filter_16 { get { return Blank(16); } }
        internal static Bitmap Find_16 { get { return Blank(16); } }
        internal static Bitmap FireExtinguisher_16 { get { return Blank(16); } }
        internal static Bitmap Firetruck_32 { get { return Blank(32); } }
        internal static Bitmap Gears_32 { get { return Blank(32); } }
        internal static Bitmap GlobeConnected_16 { get { return Blank(16); } }
        internal static Bitmap GroupRemove_16 { get { return Blank(16); } }
        internal static Bitmap Group_16 { get { return Blank(16); } }
        internal static Bitmap Import_16 { get { return Blank(16); } }
        internal static Bitmap InformationMissing_16 { get { return Blank(16); } }
        internal static Bitmap InformationWms_16 { get { return Blank(16); } }
        internal static Bitmap Information_16 { get { return Blank(16); } }
        internal static Bitmap Layers_16 { get { return Blank(16); } }
        internal static Bitmap Legend_16 { get { return Blank(16); } }
        internal static Bitmap MarkerRed_16 { get { return Blank(16); } }
        /// <summary>
        /// Without a size suffix the logo is 48 × 48, which is 2304 pixels.
        /// </summary>
        internal static Bitmap ObvetorLogo { get { return Blank(48); } }
        /// <summary>
        /// The same logo name with _16 returns a 16 × 16 bitmap, so the two logo properties give
        /// unrelated objects of different sizes.
        /// </summary>
        internal static Bitmap ObvetorLogo_16 { get { return Blank(16); } }
        internal static Bitmap PrintQuick_16 { get { return Blank(16); } }
        internal static Bitmap RemoveMany_16 { get { return Blank(16); } }
        internal static Bitmap Remove_16 { get { return Blank(16); } }
        internal static Bitmap ReportPencil_16 { get { return Blank(16); } }
        internal static Bitmap Route_16 { get { return Blank(16); } }
        internal static Bitmap Rubber_16 { get { return Blank(16); } }
        internal static Bitmap Save_16 { get { return Blank(16); } }
        internal static Bitmap ScaleBar_16 { get { return Blank(16); } }
        internal static Bitmap Settings_16 { get { return Blank(16); } }
        internal static Bitmap ShapeCircleBlue_16 { get { return Blank(16); } }
        internal static Bitmap SortRemove_16 { get { return Blank(16); } }
        internal static Bitmap Sort_16 { get { return Blank(16); } }
        internal static Bitmap StyleArea_16 { get { return Blank(16); } }
        internal static Bitmap StyleLine_16 { get { return Blank(16); } }
        internal static Bitmap StylePoint_16 { get { return Blank(16); } }
        internal static Bitmap StyleText_16 { get { return Blank(16); } }
        internal static Bitmap Target_16 { get { return Blank(16); } }
        internal static Bitmap TextBeginsWith_16 { get { return Blank(16); } }
        internal static Bitmap TextCaseSensitive_16 { get { return Blank(16); } }
        internal static Bitmap Themes_16 { get { return Blank(16); } }
        /// <summary>
        /// Like every property here, this builds a new 32 × 32 bitmap on each read, so code that
        /// needs one image repeatedly must keep the returned object itself.
        /// </summary>
        internal static Bitmap Tools_32 { get { return Blank(32); } }
        internal static Bitmap TreeListCheckAll_16 { get { return Blank(16); } }
        internal static Bitmap TreeListCheckInvert_16 { get { return Blank(16); } }
        internal static Bitmap TreeListCheckMain_16 { get { return Blank(16); } }
        internal static Bitmap TreeListCheckNone_16 { get { return Blank(16); } }
        internal static Bitmap TreeListCheckVisible_16 { get { return Blank(16); } }
        internal static Bitmap TreeListCollapse_16 { get { return Blank(16); } }
        internal static Bitmap TreeListExpand_16 { get { return Blank(16); } }
        internal static Bitmap ZoomIn_16 { get { return Blank(16); } }
        internal static Bitmap ZoomOut_16 { get { return Blank(16); } }
        /// <summary>
        /// A new 16 × 16 bitmap per read, like the rest of the _16 group.
        /// </summary>
        internal static Bitmap ZoomTo_16 { get { return Blank(16); } }

        /// <summary>
        /// Shared by every property. The size given is used for both width and height, so only
        /// square images come out of this class.
        /// </summary>
        private static Bitmap Blank(int size)
        {
            // The Bitmap(int, int) constructor makes a 32-bit ARGB image whose pixels start fully
            // transparent. A size of 0 or less makes it throw ArgumentException.
            return new Bitmap(size, size);
        }
    }
}
