/*
 * Stores one position report for a tracked object: which object and terminal it belongs to, when
 * the GPS fix was taken, coordinates with optional accuracy, speed, course and altitude, the
 * administrative areas it was resolved to, and validity and postponement times. Each stored value
 * is a plain field whose setter passes the old and new value to SetChanged before storing. The two
 * ADM properties are computed on each read from their ids through the ADM dictionary framework
 * rather than cached. InternalClone copies every field into a new instance.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.Devices.Enums;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    /// <summary>
    /// Klasa reprezentuje pozycję geograficzną elementu
    /// </summary>
    public class GeoPosition : StandardPersistentEntity
    {
        /// <summary>
        /// Identyfikator obiektu.
        /// </summary>
        private long objectId;
        /// <summary>
        /// Typ obiektu.
        /// </summary>
        private LinkedEntityKind objectType;
        /// <summary>
        /// Nazwa obiektu.
        /// </summary>
        private string objectName;
        /// <summary>
        /// Dane obiektu.
        /// </summary>
        private string objectData;
        /// <summary>
        /// Identyfikator terminala.
        /// </summary>
        private long terminalId;
        /// <summary>
        /// Poziom ważności terminala.
        /// </summary>
        private int? terminalImportance;
        /// <summary>
        /// Czas UTC uzyskania informacji o pozycji GPS.
        /// </summary>
        private DateTime gpsTime;
        /// <summary>
        /// Szerokość geograficzna.
        /// </summary>
        private double latitude;
        /// <summary>
        /// Długość geograficzna.
        /// </summary>
        private double longitude;
        /// <summary>
        /// Dokładność lokalizacji.
        /// </summary>
        private int? locAccuracy;
        /// <summary>
        /// Prędkość ruchu [km/h].
        /// </summary>
        private int? speed;
        /// <summary>
        /// Kurs (0-360 stopni, 0 - Północ).
        /// </summary>
        private int? course;
        /// <summary>
        /// Wysokość n.p.m.
        /// </summary>
        private int? altitude;
        /// <summary>
        /// Wyliczony identyfikator ADM.
        /// </summary>
        private long? locAdmId;
        /// <summary>
        /// Wyliczony dodatkowy identyfikator ADM.
        /// </summary>
        private long? exAdmId;
        /// <summary>
        /// Data ważności pozycji.
        /// </summary>
        private DateTime? validTo;

        /// <summary>
        /// Nullable like validTo. It is only stored, change-tracked and copied in InternalClone;
        /// nothing in this class reads it.
        /// </summary>
        private DateTime? updatePostponedTo;

        /// <summary>
        /// Identyfikator obiektu.
        /// </summary>
        public long ObjectId
        {
            get
            {
                return objectId;
            }
            // Each setter reports the old and new value to SetChanged first and only then assigns,
            // so the base class is called while the field still holds the previous value. Every
            // setter below keeps the same order.
            set
            {
                base.SetChanged(objectId, value);
                objectId = value;
            }
        }

        /// <summary>
        /// Typ obiektu.
        /// </summary>
        public LinkedEntityKind ObjectType
        {
            get
            {
                return objectType;
            }
            set
            {
                base.SetChanged(objectType, value);
                objectType = value;
            }
        }

        /// <summary>
        /// Nazwa obiektu.
        /// </summary>
        public string ObjectName
        {
            get
            {
                return objectName;
            }
            set
            {
                base.SetChanged(objectName, value);
                objectName = value;
            }
        }

        /// <summary>
        /// Free text attached to the object; the class stores it as given, without parsing.
        /// </summary>
        public string ObjectData
        {
            get
            {
                return objectData;
            }
            set
            {
                base.SetChanged(objectData, value);
                objectData = value;
            }
        }

        /// <summary>
        /// Identyfikator terminala.
        /// </summary>
        public long TerminalId
        {
            get
            {
                return terminalId;
            }
            set
            {
                base.SetChanged(terminalId, value);
                terminalId = value;
            }
        }

        /// <summary>
        /// Poziom ważności terminala.
        /// </summary>
        public int? TerminalImportance
        {
            get
            {
                return terminalImportance;
            }
            // Nullable, so a report may carry no importance level; no range is enforced here.
            set
            {
                base.SetChanged(terminalImportance, value);
                terminalImportance = value;
            }
        }

        /// <summary>
        /// Czas UTC uzyskania informacji o pozycji GPS.
        /// </summary>
        public DateTime GpsTime
        {
            get
            {
                return gpsTime;
            }
            // The value is stored as given; nothing here converts it to UTC or checks its
            // DateTimeKind.
            set
            {
                base.SetChanged(gpsTime, value);
                gpsTime = value;
            }
        }

        /// <summary>
        /// Szerokość geograficzna.
        /// </summary>
        public double Latitude
        {
            get
            {
                return latitude;
            }
            // Stored as given, with no range check. Latitude and longitude are separate
            // properties, so moving a position takes two setter calls, each tracked on its own.
            set
            {
                base.SetChanged(latitude, value);
                latitude = value;
            }
        }

        /// <summary>
        /// Długość geograficzna.
        /// </summary>
        public double Longitude
        {
            get
            {
                return longitude;
            }
            set
            {
                base.SetChanged(longitude, value);
                longitude = value;
            }
        }

        /// <summary>
        /// Dokładność lokalizacji.
        /// </summary>
        public int? LocAccuracy
        {
            get
            {
                return locAccuracy;
            }
            set
            {
                base.SetChanged(locAccuracy, value);
                locAccuracy = value;
            }
        }

        /// <summary>
        /// Prędkość ruchu [km/h].
        /// </summary>
        public int? Speed
        {
            get
            {
                return speed;
            }
            set
            {
                base.SetChanged(speed, value);
                speed = value;
            }
        }

        /// <summary>
        /// Kurs (0-360 stopni, 0 - Północ).
        /// </summary>
        public int? Course
        {
            get
            {
                return course;
            }
            // The 0-360 range named in the comment is not enforced by the setter.
            set
            {
                base.SetChanged(course, value);
                course = value;
            }
        }

        /// <summary>
        /// Wysokość n.p.m.
        /// </summary>
        public int? Altitude
        {
            get
            {
                return altitude;
            }
            set
            {
                base.SetChanged(altitude, value);
                altitude = value;
            }
        }

        /// <summary>
        /// Wyliczony identyfikator ADM.
        /// </summary>
        public long? LocAdmId
        {
            get
            {
                return locAdmId;
            }
            set
            {
                base.SetChanged(locAdmId, value);
                locAdmId = value;
            }
        }

        /// <summary>
        /// Wyliczony obiekt ADM.
        /// </summary>
        public ADM LocAdm
        {
            get
            {
                // Resolved on every read, not cached: a null id gives null, otherwise the ADM
                // dictionary framework is asked for that id. Changing LocAdmId therefore changes
                // the result at once.
                if (locAdmId != null)
                {
                    return DataFramework.AdmDictionaryFramework.GetADM((long)locAdmId);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Wyliczony dodatkowy identyfikator ADM.
        /// </summary>
        public long? ExAdmId
        {
            get
            {
                return exAdmId;
            }
            set
            {
                base.SetChanged(exAdmId, value);
                exAdmId = value;
            }
        }

        /// <summary>
        /// Wyliczony dodatkowy obiekt ADM.
        /// </summary>
        public ADM ExAdm
        {
            get
            {
                // Same lookup as LocAdm, for the extra ADM id; also not cached.
                if (exAdmId != null)
                {
                    return DataFramework.AdmDictionaryFramework.GetADM((long)exAdmId);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Data ważności pozycji.
        /// </summary>
        public DateTime? ValidTo
        {
            get
            {
                return validTo;
            }
            // May be null; the setter stores it as given and tracks the change.
            set
            {
                base.SetChanged(validTo, value);
                validTo = value;
            }
        }

        public DateTime? UpdatePostponedTo
        {
            get
            {
                return updatePostponedTo;
            }
            // Tracked like the other setters; no relation to ValidTo or GpsTime is checked here.
            set
            {
                base.SetChanged(updatePostponedTo, value);
                updatePostponedTo = value;
            }
        }

        /// <summary>
        /// Name of the database table this entity maps to.
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_DEV_GEOPOS_LOCAL";
        }

        /// <summary>
        /// Every field is a value type or string, so a direct field copy gives an independent
        /// clone, and readOnly only reaches CloneEntity. Because fields are assigned directly, no
        /// SetChanged calls are made on the copy.
        /// </summary>
        protected override Object InternalClone(bool readOnly)
        {
            GeoPosition gp = new GeoPosition();
            // Base entity data is copied first, then the class's own fields.
            CloneEntity(gp, readOnly);
            gp.objectId = objectId;
            gp.objectType = objectType;
            gp.objectName = objectName;
            gp.objectData = objectData;
            gp.terminalId = terminalId;
            gp.terminalImportance = terminalImportance;
            gp.gpsTime = gpsTime;
            gp.latitude = latitude;
            gp.longitude = longitude;
            gp.locAccuracy = locAccuracy;
            gp.speed = speed;
            gp.course = course;
            gp.altitude = altitude;
            gp.locAdmId = locAdmId;
            gp.exAdmId = exAdmId;
            gp.validTo = validTo;
            gp.updatePostponedTo = updatePostponedTo;
            return gp;
        }
    }
}
