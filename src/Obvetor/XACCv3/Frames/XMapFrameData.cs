using System;
using System.Collections.Generic;

namespace Obvetor.XACCv3.Frames
{
    public partial class XMapFrame : XFrame
    {
        #region Subtypes

        /// <summary>
        /// Frame data for map control.
        /// </summary>
        public partial class XMapData : XFrameData
        {
            #region XFrameData overrides

            /// <summary>
            /// Map class tag that matches the XMapFrame constructor.
            /// </summary>
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.CcMap; }
            }

            #endregion
        
            #region Basic metadata

            /// <summary>
            /// Layer to perform operation on.
            /// </summary>
            public string LayerName
            {
                get { return layerName; }
                set { layerName = value; }
            }
            /// <summary>
            /// Used for operations on a single layer. LayerNameList is for several.
            /// </summary>
            private string layerName = null;

            /// <summary>
            /// List of layers to perform operation on.
            /// </summary>
            public List<string> LayerNameList
            {
                get { return layerNameList; }
                set { layerNameList = value; }
            }
            /// <summary>
            /// Null by default, which serialises to no element. An empty list may still be written
            /// as an empty element.
            /// </summary>
            private List<string> layerNameList = null;			
			
            /// <summary>
            /// Represents a type of layer that can be displayed 
            /// in a graphical user interface Map component.
            /// </summary>
            public enum LayerKinds : int
            {
                /// <summary>
                /// Enum values go over the wire by name. Renaming a member breaks parsing at the
                /// other end, and changing a number breaks numeric uses.
                /// </summary>
                Ou = 1,
                Bsis = 2,
                Reports = 3,
                Incidents = 4,
                CprIncidents = 5,
            }		
			
			 /// <summary>
            /// Type of layer to perform operation on.
            /// </summary>
            public LayerKinds LayerKind
            {
                get { return layerKind; }
                set { layerKind = value; }
            }
            /// <summary>
            /// The default is Bsis, not the first member, so an absent element reads as Bsis.
            /// </summary>
            private LayerKinds layerKind = LayerKinds.Bsis;
            #endregion
            #region RPC metadata

 #region PointListElement內部資料存放物件

            /// <summary>
            /// One point of a point list. XmlSerializer needs the public setters and the
            /// parameterless constructor.
            /// </summary>
            public class PointData
            {
                private double x = 0.0;
                private double y = 0.0;
                private double z= 0.0;
                private string description = null;

            public double X
            {
                get { return x; }
                set { x = value; }
            }

            public double Y
            {
                get { return y; }
                set { y = value; }
            }

            public double Z
            {
                get { return z; }
                set { z = value; }
            }

            public string Description
            {
                get { return description; }
                set { description = value; }
            }
            }
    #endregion 

            /// <summary>
            /// Carries the points for the ShowPointList and ShowPointListLine commands. It is null
            /// by default.
            /// </summary>
            public List<PointData> PointList
            {
                get { return pointList; }
                set { pointList = value; }
            }
            private List<PointData> pointList = null;

            /// <summary>
            /// Basestation adres using TERYT "dictionary" (code from 7 bytes and country name).
            /// https://www.stat.gov.pl/bip/regon_ENG_HTML.htm - adres basestation na 12'u pierwszych bajtach,
            /// https://www.stat.gov.pl/download/gfx/portalinformacyjny/pl/defaultaktualnosci/3307/2/1/1/wykaz_jednostek_podzialu_administracyjnego_i_miejscowosci_wraz_z_kodami.zip - tablice TERC i SIMC
            /// </summary>
            public string TerytAdm
            {
                get { return terytAdm; }
                set { terytAdm = value; }
            }
            /// <summary>
            /// A null TERYT code means the name fields below carry the address instead.
            /// </summary>
            private string terytAdm = null;

            /// <summary>
            /// Code (city) for informing "over"city.
            /// </summary>
            public string TerytCity
            {
                get { return terytCity; }
                set { terytCity = value; }
            }
            private string terytCity = null;

            /// <summary>
            /// Street code for informing osver city.
            /// </summary>
            public string TerytStreet
            {
                get { return terytStreet; }
                set { terytStreet = value; }
            }
            private string terytStreet = null;

            /// <summary>
            /// if there is no TERYT than name of voivodship
            /// </summary>
            public string ProvinceName
            {
                get { return provinceName; }
                set { provinceName = value; }
            }
            private string provinceName = null;

            /// <summary>
            /// if there is no TERYT than name of district
            /// </summary>
            public string DistrictName
            {
                get { return districtName; }
                set { districtName = value; }
            }
            private string districtName = null;

            /// <summary>
            /// if there is no TERYT than name of commune
            /// </summary>
            public string CommuneName
            {
                get { return communeName; }
                set { communeName = value; }
            }
            private string communeName = null;

            /// <summary>
            /// if there is no TERYT than name of locality
            /// </summary>
            public string LocalityName
            {
                get { return localityName; }
                set { localityName = value; }
            }
            private string localityName = null;

            /// <summary>
            /// if there is no TERYT than name of quarter
            /// </summary>
            public string QuarterName
            {
                get { return quarterName; }
                set { quarterName = value; }
            }
            private string quarterName = null;

            /// <summary>
            /// if there is no TERYT than name of road
            /// </summary>
            public string RoadName
            {
                get { return roadName; }
                set { roadName = value; }
            }
            private string roadName = null;

            /// <summary>
            /// if there is no TERYT than building number
            /// </summary>
            public string BuildingNumber
            {
                get { return buildingNumber; }
                set { buildingNumber = value; }
            }
            private string buildingNumber = null;

            /// <summary>
            /// Road kilometer.
            /// </summary>
            public double Km
            {
                get { return km; }
                set { km = value; }
            }
            /// <summary>
            /// A km of 0.0 is both the default and a valid value, so 0 cannot mark a missing km.
            /// </summary>
            private double km = 0.0;            
            
            /// <summary>
            /// Since the protocol assumes that operations can be performed on a range
            /// of coordinates (e.g. route or causing area), we must define two representative points:
            /// the beginning (start) and ending (end) of the range. If the operation is done on one point,
            /// then the start and end points should have the same value.
            /// </summary>
            public double StartX
            {
                // For a single point, StartX must equal EndX and StartY must equal EndY.
                get { return startX; }
                set { startX = value; }
            }
            private double startX = 0.0;

            /// <summary>
            /// Since the protocol assumes that operations can be performed on a range
            /// of coordinates (e.g. route or causing area), we must define two representative points:
            /// the beginning (start) and ending (end) of the range. If the operation is done on one point,
            /// then the start and end points should have the same value.
            /// </summary>
            public double StartY
            {
                get { return startY; }
                set { startY = value; }
            }
            private double startY = 0.0;

            /// <summary>
            /// Since the protocol assumes that operations can be performed on a range
            /// of coordinates (e.g. route or causing area), we must define two representative points:
            /// the beginning (start) and ending (end) of the range. If the operation is done on one point,
            /// then the start and end points should have the same value.
            /// </summary>
            public double EndX
            {
                get { return endX; }
                set { endX = value; }
            }
            private double endX = 0.0;

            /// <summary>
            /// Since the protocol assumes that operations can be performed on a range
            /// of coordinates (e.g. route or causing area), we must define two representative points:
            /// the beginning (start) and ending (end) of the range. If the operation is done on one point,
            /// then the start and end points should have the same value.
            /// </summary>
            public double EndY
            {
                get { return endY; }
                set { endY = value; }
            }
            private double endY = 0.0;

            /// <summary>
            /// Description text.
            /// </summary>
            public string Description
            {
                get { return description; }
                set { description = value; }
            }
            private string description = null;
            
            #endregion
            #region Advanced metadata                        

            /// <summary>
            /// Id of map object to perform operation on.
            /// </summary>
            public string Id
            {
                get { return id; }
                set { id = value; }
            }
            private string id = null;

            /// <summary>
            /// List of Ids of map objects to perform operation on.
            /// </summary>
            public List<string> IdList
            {
                get { return idList; }
                set { idList = value; }
            }
            private List<string> idList = null;
            
            /// <summary>
            /// Time in minutes for isochrone and locked from-CPT operations.
            /// </summary>
            public int TimeInMinutes
            {
                get { return timeInMinutes; }
                set { timeInMinutes = value; }
            }
            /// <summary>
            /// Minutes are a whole number, and 0 when the element is absent.
            /// </summary>
            private int timeInMinutes = 0;            

            /// <summary>
            /// Average speed for routing in km/h.
            /// </summary>
            public int AverageSpeed
            {
                get { return averageSpeed; }
                set { averageSpeed = value; }
            }
            /// <summary>
            /// Speed in km/h. A value of 0 is the default when none is sent.
            /// </summary>
            private int averageSpeed = 0;

            /// <summary>
            /// Make an animation of an object (current used for active binding bsis boxes in volume download  clients) 
            /// that will blink and disappear (after default time) when called below.
            /// </summary>
            public bool BlinkAndDisappear
            {
                get { return blinkAndDisappear; }
                set { blinkAndDisappear = value; }
            }
            private bool blinkAndDisappear = false;

            /// <summary>
            /// Multi linestring or polygon in one of Well Known Text, Well Known Binary or GeoJson format.
            /// </summary>
            public string Shape
            {
                get { return shape; }
                set { shape = value; }
            }
            /// <summary>
            /// The command number says which format this holds: 19 for WKT, 20 for WKB and 21 for
            /// GeoJson.
            /// </summary>
            private string shape = null;

            #endregion
        }

        #endregion
    
    }
}
