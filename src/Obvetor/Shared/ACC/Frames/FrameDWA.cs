/*
 * Fixed-size frame carrying an info code, sender and recipient identifiers and product numbers,
 * and an Id_DWA value. From offset 16 the body holds Info (4 bytes), SndrID and RcpntID (8 each),
 * then SndrPROD, RcpntPROD and Id_DWA (4 each), ending at offset 48; GetByteStream and SetFrame
 * use the same order. The constructors are internal, so only this assembly creates instances.
 */
using System;
using System.Text;
using System.Net.Sockets;

namespace Obvetor.Shared.ACC.Frames
{
    /// <since version="1.0.2"/>
    public class FrameDWA : CFrame
    {
        #region get/set methods
        private int _info;
        /// <since version="1.0.2"/>
        public int Info { get { return _info; } set { _info = value; } }
        private double _sndrID;
        /// <since version="1.0.2"/>
        public double SndrID { get { return _sndrID; } set { _sndrID = value; } }
        private double _rcpntID;
        /// <since version="1.0.2"/>
        public double RcpntID { get { return _rcpntID; } set { _rcpntID = value; } }
        private int _sndrPROD;
        /// <since version="1.0.2"/>
        public int SndrPROD { get { return _sndrPROD; } set { _sndrPROD = value; } }
        private int _rcpntPROD;
        /// <since version="1.0.2"/>
        public int RcpntPROD { get { return _rcpntPROD; } set { _rcpntPROD = value; } }
        /// <since version="1.0.2"/>
        private int _id_DWA;
        public int Id_DWA { get { return _id_DWA; } set { _id_DWA = value; } }
        #endregion
       
        #region constructors
        internal FrameDWA() { }
        internal FrameDWA(FrameHeader header, byte[] buffer)
        {
            // Cloning keeps the caller's header intact; unlike FrameDSP, SetFrame leaves Length
            // alone, so the received value is kept.
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        } 
        #endregion

        /// <since version="1.0.2"/>
        /// <returns>ciąg bajtow do wyslania.</returns>
        public override byte[] GetByteStream()
        {
            byte[] headerByteStream = Header.GetByteStream( );
            int resPos = 16;

            // The stream is sized from Header.Length, not from the layout, so Length must be at
            // least 48 before calling; with the default 14 the first copy past the header throws,
            // and any bytes beyond 48 stay zero.
            byte[] result = new byte[ Header.Length ];
            Array.Copy( headerByteStream, 0, result, 0, FrameHeader.HeaderLength );
            Array.Copy( BitConverter.GetBytes( _info ), 0, result, resPos, BitConverter.GetBytes( _info ).Length ); resPos += 4;
            Array.Copy( BitConverter.GetBytes( _sndrID ), 0, result, resPos, BitConverter.GetBytes( _sndrID ).Length ); resPos += 8;
            Array.Copy( BitConverter.GetBytes( _rcpntID ), 0, result, resPos, BitConverter.GetBytes( _rcpntID ).Length ); resPos += 8;
            Array.Copy( BitConverter.GetBytes( _sndrPROD ), 0, result, resPos, BitConverter.GetBytes( _sndrPROD ).Length ); resPos += 4;
            Array.Copy( BitConverter.GetBytes( _rcpntPROD ), 0, result, resPos, BitConverter.GetBytes( _rcpntPROD ).Length ); resPos += 4;
            Array.Copy( BitConverter.GetBytes( _id_DWA ), 0, result, resPos, BitConverter.GetBytes( _id_DWA ).Length ); resPos += 4;
            return result;
        }
        /// <since version="1.0.2"/>
        public override string ToString() { return "Ramka DWA: Info: " + _info + " ID_DWA: " + _id_DWA; }
        /// <since version="1.0.2"/>
        /// <returns>sklonowana ramka. </returns>
        public override Object Clone()
        {
            // Built through the internal constructor, then every body field and a header clone are
            // copied across.
            FrameDWA frame = new FrameDWA();
            frame.Header = (FrameHeader)this.Header.Clone();
            frame._info = this._info;
            frame._rcpntID = this._rcpntID;
            frame._rcpntPROD = this._rcpntPROD;
            frame._sndrID = this._sndrID;
            frame._sndrPROD = this._sndrPROD;
            frame._id_DWA = this._id_DWA;
            return frame;
        }
        protected override void SetFrame( byte[] byteStream )
        {
            // Needs at least 48 bytes; a shorter buffer makes BitConverter throw partway, after
            // the earlier fields have already been overwritten.
            int resPos = 16;
            _info = BitConverter.ToInt32( byteStream, resPos ); resPos += 4;
            _sndrID = BitConverter.ToDouble( byteStream, resPos ); resPos += 8;
            _rcpntID = BitConverter.ToDouble( byteStream, resPos ); resPos += 8;
            _sndrPROD = BitConverter.ToInt32( byteStream, resPos ); resPos += 4;
            _rcpntPROD = BitConverter.ToInt32( byteStream, resPos ); resPos += 4;
            _id_DWA = BitConverter.ToInt32( byteStream, resPos );resPos += 4;
        }
    }
}
