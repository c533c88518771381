/*
 * Binary frame carrying a message from a mobile unit. It holds fixed numeric identifiers for the
 * frame, sender and recipient, followed by three variable-length strings (address, response, data)
 * in code page 1250, with their lengths stored ahead of them. GetByteStream and SetFrame share
 * that layout. The Address, Response and Dane setters keep each stored length equal to the string
 * length, which is also its byte count because the code page uses one byte per character. For
 * command number 7, Dane is a fixed-column text record, and the date, position, speed, bearing and
 * deviation getters cut fields from it by character position.
 */
using System;
using System.Text;
using System.Globalization;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Składnik ramki DTS, zawierającej wiadomość z systemu w samochodzie mobilnym
    /// </summary>

    public class FrameDTS : CFrame
    {
        private double _id;
        private int _id_prod;
        private double _sndrID;
        private double _rcpntID;
        private int _sndrPROD;
        private int _rcpntPROD;
        /// <summary>
        /// The three lengths are written into the stream and decide how many bytes each string
        /// occupies. Only the property setters and SetFrame change them.
        /// </summary>
        private int _addrLength;
        private int _respLength;
        private int _dataLength;
        private string _address;
        private string _resp;
        private string _dane;


        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
                // A null value sets the length to 0, so GetByteStream writes no bytes for that
                // string.
                _addrLength = value != null ? value.Length : 0;
            }
        }
        public string Response
        {
            get
            {
                return _resp;
            }
            set
            {
                _resp = value;
                _respLength = value != null ? value.Length : 0;
            }
        }
        public string Dane
        {
            get
            {
                return _dane;
            }
            set
            {
                _dane = value;
                _dataLength = value != null ? value.Length : 0;
            }
        }
        public double Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public int IdProd
        {
            get
            {
                return _id_prod;
            }
            set
            {
                _id_prod = value;
            }
        }

        public double SenderID
        {
            get { return _sndrID; }
            set { _sndrID = value; }
        }
        public double RecipientID
        {
            get { return _rcpntID; }
            set { _rcpntID = value; }
        }

        public int SenderIdProd
        {
            get { return _sndrPROD; }
            set { _sndrPROD = value; }
        }
        public int RecipientIdProd
        {
            get { return _rcpntPROD; }
            set { _rcpntPROD = value; }
        }

        public bool IsValid()
        {
            // For other command numbers the && stops before Dane is indexed. For command 7, Dane
            // must have at least 14 characters or the indexer throws.
            return Header.CmdNo == 7 && (Dane[13] == 'A');
        }
        /// <summary>
        /// Pobranie znacznika czasowego zawartego w ramce.
        /// </summary>
        /// <returns>Znacznik czasowy pochodzący z ramki. Jeżeli nie udało się zdekodować ramki, to zwracany jest bieżący czas systemowy.</returns>
        public DateTime GetDateTime()
        {
            // Only command 7 carries the positional record, so any other frame reports the current
            // local time.
            if (Header.CmdNo != 7)
            {
                return DateTime.Now;
            }

            try
            {
                string data = Dane;
                // Columns: hour 6-7, minute 8-9, second 10-11, day 52-53, month 54-55, and a
                // two-digit year at 56-57 that is added to 2000.
                int year = 2000 + Convert.ToInt32(data.Substring(56, 2));
                int month = Convert.ToInt32(data.Substring(54, 2));
                int day = Convert.ToInt32(data.Substring(52, 2));
                int hour = Convert.ToInt32(data.Substring(6, 2));
                int min = Convert.ToInt32(data.Substring(8, 2));
                int sec = Convert.ToInt32(data.Substring(10, 2));

                // The record time is taken as UTC and converted to the machine's local time before
                // returning.
                DateTime dt_utc = new DateTime(year, month, day, hour, min, sec, DateTimeKind.Utc);

                DateTime dt = dt_utc.ToLocalTime();
                
                return dt;
            }
            catch
            {
                // A short Dane, non-digit text or an impossible date all end here and yield the
                // current local time.
                return DateTime.Now;
            }
        }
        /// <summary>
        /// Odczyt współrzędnych wzdłużnych.
        /// </summary>
        /// <returns>Wartość współrzędnej wzdłużnej (czyli długośći geograficznej) pochodząca z ramki.</returns>
        public double GetLongitude()
        {
            if (Header.CmdNo != 7)
            {
                return 0;
            }

            string data = Dane;
            int lon_int_part = 0;
            double lon_int_part_d = 0;
            double lon = 0;
            // Longitude is the degrees at chars 27-29 plus the minutes at chars 30-36 divided by
            // 60. For example, "019" and "30.0000" give 19.5, and a 'W' at char 38 turns it into
            // -19.5.
            string lon_int_str = data.Substring(30, 7);
            // Both '.' and ',' become the current culture's decimal separator, because
            // double.TryParse here uses the current culture. Without this, "30.0000" would
            // misparse where the separator is a comma.
            lon_int_str = lon_int_str.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            // A failed TryParse leaves that part at 0 without an error, so a malformed field gives
            // a partial value rather than an exception.
            Int32.TryParse(data.Substring(27, 3), out lon_int_part);
            double.TryParse(lon_int_str, out lon_int_part_d);
            lon = (double)lon_int_part + lon_int_part_d / 60;
            if (data[38] == 'W')
            {
                lon *= -1;
            }

            return lon;
        }
        /// <summary>
        /// Odczyt współrzędnych szerokościowych.
        /// </summary>
        /// <returns>Wartość współrzędnej szerokościowej (czyli szerokośći geograficznej) pochodząca z ramki.</returns>
        public double GetLatitude()
        {
            if (Header.CmdNo != 7)
            {
                return 0;
            }

            string data = Dane;
            int lat_int_part = 0;
            double lat_int_part_d = 0;
            double lat = 0;
            // Latitude is the degrees at chars 15-16 plus the minutes at chars 17-23 divided by
            // 60. For example, "52" and "15.0000" give 52.25, and an 'S' at char 25 gives -52.25.
            string lat_int_str = data.Substring(17, 7);
            lat_int_str = lat_int_str.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            Int32.TryParse(data.Substring(15, 2), out lat_int_part);
            double.TryParse(lat_int_str, out lat_int_part_d);
            lat = (double)lat_int_part + lat_int_part_d / 60;
            if (data[25] == 'S')
            {
                lat *= -1;
            }

            return lat;
        }
        /// <summary>
        /// Odczyt prędkości.
        /// </summary>
        /// <returns>Wartość prędkości w kilometrach na godzinę (przeliczona z węzłów podanych w ramce).</returns>
        public float GetSpeed()
        {
            if (Header.CmdNo != 7)
            {
                return 0;
            }

            string data = Dane;
            // Chars 40-44 hold knots, and multiplying by 1.852 gives km/h; for example, "010.0"
            // becomes 18.52. Convert.ToSingle throws on non-numeric text, unlike the TryParse
            // calls in the coordinate getters.
            float sp = Convert.ToSingle(data.Substring(40, 5).Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)) * 1.852f;
            return sp;
        }
        /// <summary>
        /// Pobranie kursu.
        /// </summary>
        /// <returns>Kurs pojazdu w stopniach, pochodzący z ramki.</returns>
        public float GetBearing()
        {
            if (Header.CmdNo != 7)
            {
                return 0;
            }

            string data = Dane;
            // Chars 46-50 are returned as degrees with no sign handling.
            float bf = Convert.ToSingle(data.Substring(46, 5).Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
            return bf;
        }
        /// <summary>
        /// Pobranie deklinacji magnetycznej.
        /// </summary>
        /// <returns>Wartość deklinacji magnetycznej w stopniach, pochodząca z ramki (ujemna dla kierunku zachodniego).</returns>
        public float GetDeviation()
        {
            if (Header.CmdNo != 7)
            {
                return 0;
            }

            string data = Dane;
            // Chars 59-63 hold the value, and a 'W' at char 65 makes it negative; for example,
            // "005.5" with 'W' gives -5.5.
            float bf = Convert.ToSingle(data.Substring(59, 5).Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
            if (data[65] == 'W') 
            {
                bf *= -1;
            }

            return bf;
        }

        internal FrameDTS() { }
        internal FrameDTS(FrameHeader header, Byte[] buffer)
        {
            _header = (FrameHeader)header.Clone();
            this.SetFrame(buffer);
        }

        //. Metody
        //......................
        public override Byte[] GetByteStream()
        {
            Byte[] rawBytes = Header.GetByteStream();

            int w = 16;
            // The buffer size comes from Header.Length, which must cover the 64 fixed bytes plus
            // all three string lengths or Array.Copy throws.
            Byte[] _data = new Byte[Header.Length];

            Array.Copy(rawBytes, 0, _data, 0, FrameHeader.HeaderLength);
            // Layout: id double at 16, id_prod at 24, sender double at 28, recipient double at 36,
            // sender and recipient production ints at 44 and 48, the three lengths at 52, 56 and
            // 60, then the address, response and data bytes from 64 in that order.
            Array.Copy(BitConverter.GetBytes(_id), 0, _data, w, sizeof(double));

            w += sizeof(double);
            Array.Copy(BitConverter.GetBytes(_id_prod), 0, _data, w, sizeof(int));
            w += sizeof(int);
            Array.Copy(BitConverter.GetBytes(_sndrID), 0, _data, w, sizeof(double));
            w += sizeof(double);
            Array.Copy(BitConverter.GetBytes(_rcpntID), 0, _data, w, sizeof(double));
            w += sizeof(double);
            Array.Copy(BitConverter.GetBytes(_sndrPROD), 0, _data, w, sizeof(int));
            w += sizeof(int);
            Array.Copy(BitConverter.GetBytes(_rcpntPROD), 0, _data, w, sizeof(int));
            w += sizeof(int);
            Array.Copy(BitConverter.GetBytes(_addrLength), 0, _data, w, sizeof(int));
            w += sizeof(int);
            Array.Copy(BitConverter.GetBytes(_respLength), 0, _data, w, sizeof(int));
            w += sizeof(int);
            Array.Copy(BitConverter.GetBytes(_dataLength), 0, _data, w, sizeof(int));
            w += sizeof(int);
            // Null strings are encoded as empty. The copy count is the stored length, which the
            // setters derive from the same string, so it matches the encoded byte count.
            Array.Copy(Encoding.GetEncoding(1250).GetBytes(this._address ?? string.Empty), 0, _data, w, _addrLength);
            w += _addrLength;
            Array.Copy(Encoding.GetEncoding(1250).GetBytes(this._resp ?? string.Empty), 0, _data, w, _respLength);
            w += _respLength;
            Array.Copy(Encoding.GetEncoding(1250).GetBytes(this._dane ?? string.Empty), 0, _data, w, _dataLength);
            w += _dataLength;

            return _data;
        }
        public override Object Clone()
        {
            FrameDTS result = new FrameDTS();
            result.Header = (FrameHeader)Header.Clone();
            result._id = _id;
            result._id_prod = _id_prod;
            result._rcpntID = _rcpntID;
            result._rcpntPROD = _rcpntPROD;
            result._sndrID = _sndrID;
            result._sndrPROD = _sndrPROD;
            result._addrLength = _addrLength;
            result._respLength = _respLength;
            result._dataLength = _dataLength;
            result._address = _address;
            result._resp = _resp;
            result._dane = _dane;

            return result;
        }

        protected override void SetFrame(Byte[] byteStream)
        {

            // The stream still holds the header bytes, so reading starts at the same offset 16
            // that GetByteStream writes to.
            int w = 16;

            _id = BitConverter.ToDouble(byteStream, w);
            w += sizeof(double);
            _id_prod = BitConverter.ToInt32(byteStream, w);
            w += sizeof(int);
            _sndrID = BitConverter.ToDouble(byteStream, w);
            w += sizeof(double);
            _rcpntID = BitConverter.ToDouble(byteStream, w);
            w += sizeof(double);
            _sndrPROD = BitConverter.ToInt32(byteStream, w);
            w += sizeof(int);
            _rcpntPROD = BitConverter.ToInt32(byteStream, w);
            w += sizeof(int);
            _addrLength = BitConverter.ToInt32(byteStream, w);
            w += sizeof(int);
            _respLength = BitConverter.ToInt32(byteStream, w);
            w += sizeof(int);
            _dataLength = BitConverter.ToInt32(byteStream, w);
            w += sizeof(int);
            
            // A zero length leaves the field untouched, so on a newly built frame that string
            // stays null rather than empty.
            if (_addrLength != 0)
            {
                _address = Encoding.GetEncoding(1250).GetString(byteStream, w, _addrLength);
                w += _addrLength;
            }

            if (_respLength != 0)
            {
                _resp = Encoding.GetEncoding(1250).GetString(byteStream, w, _respLength);
                w += _respLength;
            }
            if (_dataLength != 0)
            {
                // The strings are read back to back, each starting where the previous one ended,
                // so the three lengths must add up within the stream or GetString throws.
                _dane = Encoding.GetEncoding(1250).GetString(byteStream, w, _dataLength);
                w += _dataLength;
            }
        }

    }

}
