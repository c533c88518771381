/*
 * Defines a feature record with thirty-five typed columns, each registered through FillColumns
 * after the base columns. The constructor builds every column and binds the key and coordinates to
 * sis_ columns. It then replaces five incident-related columns with versions that take
 * CanShowIncidentValues as a callback, which ties their visibility to the age of this feature's
 * GPS time. LoadData runs the base load first and then fills the incident address with a
 * comma-joined text built from four internal address parts. A single static instance is created
 * with the type and returned by Instance; every other feature has its own column objects.
 */
namespace Obvetor.MapaSTv3.Core.Features
{
    using Obvetor.DBAccess.Facade;
    using Obvetor.MapaSTv3.Core.Features.Columns;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public class GalneniaSisFeature : SwdFeature, ISisFeature, IGpsFeature, ISwdFeature, IIOPortFeature
    {
        /// <summary>
        /// Created once when the type is initialized and returned by every call to Instance. Its
        /// column objects and gpsTime are its own, so its CanShowIncidentValues callbacks read its
        /// own GPS time and no one else's.
        /// </summary>
        private static GalneniaSisFeature instance = new GalneniaSisFeature();

        private StringFeatureColumn name;
        private StringFeatureColumn catName;
        private StringFeatureColumn ouId;
        private StringFeatureColumn ouNumber;
        private StringFeatureColumn ouName;
        private StringFeatureColumn cryptonym;
        private StringFeatureColumn operativeNo;
        /// <summary>
        /// inAction and noAction both name sis_no_action as their source. One is read through
        /// Int32ToBoolFeatureColumn and the other as a plain Int32.
        /// </summary>
        private Int32ToBoolFeatureColumn inAction;
        private Int32FeatureColumn noAction;
        private Int32FeatureColumn noAvailable;
        private Int32FeatureColumn noTotal;
        private Int32FeatureColumn maxCrewCount;
        private Int32FeatureColumn crewCount;
        private StringFeatureColumn posSource;
        private DoubleFeatureColumn speed;
        private Int32FeatureColumn course;
        private Int32FeatureColumn accuracy;
        private DateTimeFeatureColumn gpsTime;
        private StringToBoolFeatureColumn gpsOutdated;
        private StringFeatureColumn validity;
        private StringFeatureColumn autoRefreshMode;
        private BoolFeatureColumn deviceActive;
        private BoolFeatureColumn ignitionActive;
        private BoolFeatureColumn sirenActive;
        private BoolFeatureColumn sensorsWorking;
        private Int64FeatureColumn gpsSisId;
        private StringFeatureColumn gpsSisName;
        private StringFeatureColumn gpsSisMetadata;
        private StringFeatureColumn incNumber;
        private StringFeatureColumn incLocality;
        private StringFeatureColumn incStreet;
        private StringFeatureColumn incAddrPoint;
        private StringFeatureColumn incApartment;
        private StringFeatureColumn incAddress;
        private StringFeatureColumn incDescription;

        public GalneniaSisFeature()
            : base()
        {
            this.name = new StringFeatureColumn(4, "NAZWA", "sis_name");
            this.catName = new StringFeatureColumn(-1, "KAT_SIS", "sis_cat_name");
            // Every column flagged IsInternal here gets null as its second argument. There are
            // nine of these: the unit id, noTotal, three gps_sis_ columns and four incident
            // address parts.
            this.ouId = new StringFeatureColumn(-1, null, "sis_ou_id") { IsInternal = true };
            this.ouNumber = new StringFeatureColumn(5, "NR_JRG", "sis_ou_nr");
            this.ouName = new StringFeatureColumn(6, "NAZWA_JEDN", "sis_ou_name");
            this.cryptonym = new StringFeatureColumn(7, "KRYPTONIM", "sis_cryptonym");
            this.operativeNo = new StringFeatureColumn(-1, "NR_OPER", "sis_operative_no");
            this.inAction = new Int32ToBoolFeatureColumn(8, "W AKCJI", "sis_no_action");
            this.noAction = new Int32FeatureColumn(-1, "AKCJA", "sis_no_action");
            this.noAvailable = new Int32FeatureColumn(-1, "PODZIAL", "sis_no_available");
            this.noTotal = new Int32FeatureColumn(-1, null, "sis_no_total") { IsInternal = true };
            this.maxCrewCount = new Int32FeatureColumn(-1, "MAKS_OBSADA", "sis_max_crew_count");
            this.crewCount = new Int32FeatureColumn(-1, "OBSADA_BSIS", "sis_crew_count");
            this.posSource = new StringFeatureColumn(-1, "ZRODLO_WSP", "sis_pos_source");
            this.speed = new DoubleFeatureColumn(9, "PREDKOSC", "gps_speed");
            this.course = new Int32FeatureColumn(-1, "KIERUNEK", "gps_course");
            this.accuracy = new Int32FeatureColumn(-1, "DOKLADNOSC", "gps_accuracy");
            this.gpsTime = new DateTimeFeatureColumn(10, "CZAS_GPS", "gps_time");
            this.gpsOutdated = new StringToBoolFeatureColumn(-1, "PRZETERMINOWANY", "gps_outdated");
            // validity is given a null source name. The columns created on the following lines use
            // the two-argument constructor and name no source column.
            this.validity = new StringFeatureColumn(-1, "STATUS", null);
            this.autoRefreshMode = new StringFeatureColumn(-1, "AUTOMAT");
            this.deviceActive = new BoolFeatureColumn(-1, "AKTYWNY");
            this.ignitionActive = new BoolFeatureColumn(-1, "STACYJKA");
            this.sirenActive = new BoolFeatureColumn(-1, "SYRENA");
            this.sensorsWorking = new BoolFeatureColumn(-1, "CZUJNIKI_PODLACZONE");
            this.gpsSisId = new Int64FeatureColumn(-1, null, "gps_sis_id") { IsInternal = true };
            this.gpsSisName = new StringFeatureColumn(-1, null, "gps_sis_name") { IsInternal = true };
            this.gpsSisMetadata = new StringFeatureColumn(-1, null, "gps_sis_data") { IsInternal = true };
            this.incNumber = new StringFeatureColumn(-1, "NR_ZDARZENIA", "inc_no");
            this.incLocality = new StringFeatureColumn(-1, null, "inc_locality") { IsInternal = true };
            this.incStreet = new StringFeatureColumn(-1, null, "inc_street") { IsInternal = true };
            this.incAddrPoint = new StringFeatureColumn(-1, null, "inc_addr_point") { IsInternal = true };
            this.incApartment = new StringFeatureColumn(-1, null, "inc_apartment") { IsInternal = true };
            // incAddress has no source column here. Its value is set by LoadData from the four
            // internal address parts above.
            this.incAddress = new StringFeatureColumn(11, "ADRES_ZDARZENIA");
            this.incDescription = new StringFeatureColumn(12, "OPIS_ZDARZENIA", "inc_description");

            // modyfikacja właściowości kolumn
            this.inAction = new Int32ToBoolFeatureColumn(8, "W AKCJI", "sis_no_action", this.CanShowIncidentValues);
            // This line and the inAction line above it, along with the next three, replace columns
            // already created above. Each replacement passes CanShowIncidentValues bound to this
            // object, so the callback reads this feature's gpsTime. These replacements are the
            // objects the properties return and FillColumns registers.
            this.noAction = new Int32FeatureColumn(-1, "AKCJA", "sis_no_action", this.CanShowIncidentValues);
            this.incNumber = new StringFeatureColumn(-1, "NR_ZDARZENIA", "inc_no", this.CanShowIncidentValues);
            this.incAddress = new StringFeatureColumn(11, "ADRES_ZDARZENIA", null, this.CanShowIncidentValues);
            this.incDescription = new StringFeatureColumn(12, "OPIS_ZDARZENIA", "inc_description", this.CanShowIncidentValues);

            // definicja klucza geograficznego
            this.Id.Set("sis_id");
            // Points the inherited key and coordinates at sis_id and the sis coordinate columns,
            // so the position is taken from those columns and not from the gps_ ones.
            this.Longitude.Set("sis_longitude");
            this.Latitude.Set("sis_latitude");
        }

        /// <summary>
        /// Always returns the one object created by the static initializer. Changing its column
        /// values therefore affects every caller that uses Instance.
        /// </summary>
        public static GalneniaSisFeature Instance
        {
            get
            {
                return GalneniaSisFeature.instance;
            }
        }

        public StringFeatureColumn Name
        {
            get
            {
                return this.name;
            }
        }

        public StringFeatureColumn CatName
        {
            get
            {
                return this.catName;
            }
        }

        public StringFeatureColumn OuId
        {
            get
            {
                return this.ouId;
            }
        }

        public StringFeatureColumn OuNumber
        {
            get
            {
                return this.ouNumber;
            }
        }

        public StringFeatureColumn OuName
        {
            get
            {
                return this.ouName;
            }
        }

        public StringFeatureColumn Cryptonym
        {
            get
            {
                return this.cryptonym;
            }
        }

        public StringFeatureColumn OperativeNo
        {
            get
            {
                return this.operativeNo;
            }
        }

        /// <summary>
        /// This column reads sis_no_action as a bool and is built with CanShowIncidentValues.
        /// </summary>
        public Int32ToBoolFeatureColumn InAction
        {
            get
            {
                return this.inAction;
            }
        }

        /// <summary>
        /// This column reads the same sis_no_action source as an Int32 and uses the same visibility
        /// callback.
        /// </summary>
        public Int32FeatureColumn NoAction
        {
            get
            {
                return this.noAction;
            }
        }

        public Int32FeatureColumn NoAvailable
        {
            get
            {
                return this.noAvailable;
            }
        }

        public Int32FeatureColumn NoTotal
        {
            get
            {
                return this.noTotal;
            }
        }

        public Int32FeatureColumn MaxCrewCount
        {
            get
            {
                return this.maxCrewCount;
            }
        }

        public Int32FeatureColumn CrewCount
        {
            get
            {
                return this.crewCount;
            }
        }

        public StringFeatureColumn PosSource
        {
            get
            {
                return this.posSource;
            }
        }

        public DoubleFeatureColumn Speed
        {
            get
            {
                return this.speed;
            }
        }

        public Int32FeatureColumn Course
        {
            get
            {
                return this.course;
            }
        }

        public Int32FeatureColumn Accuracy
        {
            get
            {
                return this.accuracy;
            }
        }

        public DateTimeFeatureColumn GpsTime
        {
            get
            {
                return this.gpsTime;
            }
        }

        public StringToBoolFeatureColumn GpsOutdated
        {
            get
            {
                return this.gpsOutdated;
            }
        }

        public StringFeatureColumn Validity
        {
            get
            {
                return this.validity;
            }
        }

        public StringFeatureColumn AutoRefreshMode
        {
            get
            {
                return this.autoRefreshMode;
            }
        }

        public BoolFeatureColumn DeviceActive
        {
            get
            {
                return this.deviceActive;
            }
        }

        public BoolFeatureColumn IgnitionActive
        {
            get
            {
                return this.ignitionActive;
            }
        }

        public BoolFeatureColumn SirenActive
        {
            get
            {
                return this.sirenActive;
            }
        }

        public BoolFeatureColumn SensorsWorking
        {
            get
            {
                return this.sensorsWorking;
            }
        }

        public Int64FeatureColumn GpsSisId
        {
            get
            {
                return this.gpsSisId;
            }
        }

        public StringFeatureColumn GpsSisName
        {
            get
            {
                return this.gpsSisName;
            }
        }

        public StringFeatureColumn GpsSisMetadata
        {
            get
            {
                return this.gpsSisMetadata;
            }
        }

        public StringFeatureColumn IncNumber
        {
            get
            {
                return this.incNumber;
            }
        }

        public StringFeatureColumn IncLocality
        {
            get
            {
                return this.incLocality;
            }
        }

        public StringFeatureColumn IncStreet
        {
            get
            {
                return this.incStreet;
            }
        }

        public StringFeatureColumn IncAddrPoint
        {
            get
            {
                return this.incAddrPoint;
            }
        }

        public StringFeatureColumn IncApartment
        {
            get
            {
                return this.incApartment;
            }
        }

        /// <summary>
        /// The value is derived and not read from a source. LoadData overwrites it on every load,
        /// so a value set before a load is replaced.
        /// </summary>
        public StringFeatureColumn IncAddress
        {
            get
            {
                return this.incAddress;
            }
        }

        public StringFeatureColumn IncDescription
        {
            get
            {
                return this.incDescription;
            }
        }

        /// <summary>
        /// The address is built only after base.LoadData returns, from whatever the four address
        /// parts hold at that point. If the address were built before the base call, it would
        /// reflect the parts as they stood before this load.
        /// </summary>
        public override void LoadData(IGenericDBAccess dbAccess, IDataReader dbReader)
        {
            base.LoadData(dbAccess, dbReader);

            this.incAddress.Value = this.GetAddressText();
        }

        /// <summary>
        /// Base columns go first, then all thirty-five columns declared here. The order differs
        /// from the declaration order: validity, autoRefreshMode and the four bool flags come last.
        /// Code that reads the list by position depends on this order.
        /// </summary>
        protected override void FillColumns(List<ISwdFeatureColumn> swdColumns)
        {
            base.FillColumns(swdColumns);

            swdColumns.AddRange(new ISwdFeatureColumn[]
            {
                this.name,
                this.catName,
                this.ouId,
                this.ouNumber,
                this.ouName,
                this.cryptonym,
                this.operativeNo,
                this.inAction,
                this.noAction,
                this.noAvailable,
                this.noTotal,
                this.maxCrewCount,
                this.crewCount,
                this.posSource,
                this.speed,
                this.course,
                this.accuracy,
                this.gpsTime,
                this.gpsOutdated,
                this.gpsSisId,
                this.gpsSisName,
                this.gpsSisMetadata,
                this.incNumber,
                this.incLocality,
                this.incStreet,
                this.incAddrPoint,
                this.incApartment,
                this.incAddress,
                this.incDescription,
                this.validity,
                this.autoRefreshMode,
                this.deviceActive,
                this.ignitionActive,
                this.sirenActive,
                this.sensorsWorking
            });
        }

        /// <summary>
        /// Joins the non-empty address parts in the order locality, street, address point,
        /// apartment, separated by ", ". It returns null when every part is null or empty, so the
        /// address is null rather than an empty string.
        /// </summary>
        private string GetAddressText()
        {
            var addressParts = (new[]
                {
                    this.incLocality,
                    this.incStreet,
                    this.incAddrPoint,
                    this.incApartment
                })
                .Where(item => !string.IsNullOrEmpty(item.Value))
                .Select(item => item.Value);

            // Aggregate without a seed throws InvalidOperationException on an empty sequence, so
            // the empty case must return before it is reached. The query is lazy and runs twice,
            // once for Any and once for Aggregate; both runs see the same values because nothing
            // changes them in between.
            if (!addressParts.Any())
            {
                return null;
            }

            // For example, locality "A", street null, address point "5" and apartment "" leave two
            // parts. Aggregate joins them as "A" + ", " + "5", giving "A, 5". A single part is
            // returned unchanged.
            return addressParts.Aggregate((item1, item2) => item1 + ", " + item2);
        }

        /// <summary>
        /// The sender argument is ignored; the answer depends only on this feature's gpsTime. The
        /// result is true when gpsTime is DateTime.MinValue or lies less than sixty minutes before
        /// the local DateTime.Now. A gpsTime later than now gives a negative difference and so also
        /// returns true.
        /// </summary>
        private bool CanShowIncidentValues(ISwdFeatureColumn sender)
        {
            // DateTime.MinValue counts as showable, so a feature whose GPS time holds this value
            // keeps its incident columns visible.
            if (this.gpsTime.Value == DateTime.MinValue)
            {
                return true;
            }

            // The comparison is strict. With gpsTime at 10:00, a check at 10:59 gives 59 minutes
            // and returns true, while a check at exactly 11:00 gives 60 and returns false.
            return (DateTime.Now - this.gpsTime.Value).TotalMinutes < 60;
        }
    }
}
