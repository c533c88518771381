using System;
using System.IO;
using System.Text;
using Obvetor.ObraTix.Model.Facade;
using Obvetor.ObraTix.Model.Entities.OU;
using static Obvetor.ObraTix.DataFramework;
using System.Xml;
using System.Xml.Serialization;
using Obvetor.ObraTix.Model.Entities.Users;

namespace Obvetor.ObraTix.Model.Abstract
{
    /// <summary>
    /// Adds audit fields (created, modified, creator, modifier) and a soft-delete flag. Each
    /// subclass derives State itself.
    /// </summary>
    public abstract class AbstractPersistentEntityWithLifeTime : AbstractPersistentEntity
    {
        protected AbstractPersistentEntityWithLifeTime()
            : base()
        {
        }

        #region Pola

        /// <summary>
        /// Data utworzenia
        /// </summary>
        private DateTime created;

        /// <summary>
        /// Id twórcy obiektu
        /// </summary>
        private long creatorId;

        /// <summary>
        /// Data modyfikacji
        /// </summary>
        private DateTime modified;

        /// <summary>
        /// Id modyfikatora
        /// </summary>
        private long modifierId;

        /// <summary>
        /// Czy obiekt usunięty
        /// </summary>
        private bool deleted;

        #endregion

        #region Właściwości

        /// <summary>
        /// Stan obiektu
        /// </summary>
        public enum EntityState { esNew, esModified, esRegular, esDeleted, esCloned, esActiveTransfer };
        public abstract AbstractPersistentEntityWithLifeTime.EntityState State { get; }


        /// <summary>
        /// Data utworzenia
        /// </summary>
        public DateTime Created { get { return created; } set { created = value; } }

        /// <summary>
        /// Id twórcy obiektu
        /// </summary>
        public long CreatorId { get { return creatorId; } set { creatorId = value; } }

        /// <summary>
        /// Data modyfikacji
        /// </summary>
        public DateTime Modified { get { return modified; } set { modified = value; } }


        /// <summary>
        /// Id modyfikatora
        /// </summary>
        public long ModifierId { get { return modifierId; } set { modifierId = value; } }

        /// <summary>
        /// Czy obiekt usunięty
        /// </summary>
        public bool Deleted { get { return deleted; } set { deleted = value; } }

        #endregion
    }

    #region XMLSerializationUtility

    /// <summary>
    /// Klasa pomocnicza służąca do serializacji i deserializacji obiektów
    /// do oraz z postaci XML.
    /// </summary>
    internal static class XMLSerializationUtility
    {
        /// <summary>
        /// Odczytuje ze wskazanego xmla i deserializuje go do postaci obiektu
        /// określonego poprzez parametr typu object.
        /// </summary>
        /// <typeparam name="T">Typ obiektu docelowego</typeparam>
        /// <param name="xml">XML źródłowy</param>
        /// <returns>Obiekt typu określonego poprzez parametr</returns>
        public static T DeserializeObject<T>(string xml)
        {
            // Any deserialization error is swallowed and yields default(T), for example null for
            // reference types. Callers cannot tell a failure from a null result.
            T result = default(T);
            try
            {
                Encoding enc = new UTF8Encoding(false);

                // The serializer reads the UTF-8 bytes straight from the stream. The writer
                // created here is never written to.
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream(StringToByteArray(xml)))
                {
                    using (XmlTextWriter writer = new XmlTextWriter(stream, enc))
                    {
                        System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(T));
                        result = (T)s.Deserialize(stream);
                    }
                }
      
            }
            catch (Exception ex)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Serializuje wskazany obiekt do postaci xml'a i zwraca go jako
        /// ciąg znaków.
        /// </summary>
        /// <typeparam name="T">Typ serializowanego obiektu</typeparam>
        /// <param name="obj">Serializowany obiekt</param>
        /// <returns>String zawierający xml.</returns>
        public static string SerializeObject<T>(T obj)
        {
            string returnString = string.Empty;

            try
            {
                Encoding enc = new UTF8Encoding(false);

                MemoryStream stream = new MemoryStream();

                // UTF8Encoding(false) writes no byte order mark, so the returned string does not
                // begin with an invisible BOM character.
                using (XmlTextWriter writer = new XmlTextWriter(stream, enc))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(writer, obj);
                    stream = writer.BaseStream as MemoryStream;                   
                }
                // ToArray still works after the writer has closed the stream. An error returns an
                // empty string instead of throwing.
                returnString = ByteArrayToString(stream.ToArray());
            }
            catch (Exception ex)
            {
                returnString = string.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// Konweruje ciąg znaków do postaci tablicy bajtów
        /// </summary>
        /// <param name="xml">Ciąg znaków</param>
        /// <returns>Tablica bajtów</returns>
        public static byte[] StringToByteArray(string xml)
        {
            Encoding enc = new UTF8Encoding(false);
            return enc.GetBytes(xml);
        }

        /// <summary>
        /// Konweruje tablicę bajtów do postaci ciągu znaków
        /// </summary>
        /// <param name="byteArray">Tablica bajtów</param>
        /// <returns>Ciąg znaków</returns>
        public static string ByteArrayToString(byte[] byteArray)
        {
            Encoding enc = new UTF8Encoding(false);
            return enc.GetString(byteArray); ;
        }
    }

    #endregion
}
