/*
 * Holds a command of four ints, four doubles and up to four byte texts. SetFrame parses a received
 * buffer at fixed offsets and checks the text lengths against what remains of it. GetByteStream
 * rebuilds header and body from the public fields, and Clone copies them, text arrays included.
 * Lengths and arrays are set independently, so a caller building a frame must keep each
 * textLengthN in step with its array and set Header.Length to at least 80 plus the total text
 * length, e.g. 88 for texts of 3 and 5 bytes.
 */
using System;
using System.Text;

namespace Obvetor.Shared.ACC.Frames
{
    /// <summary>
    /// Body from offset 16: four ints, four doubles, four text lengths (64 bytes, to offset 80),
    /// one skipped byte, then the four texts back to back from offset 81.
    /// </summary>
    public class FrameCommand : CFrame
    {
        /// <summary>
        /// Written and read at offsets 16, 20, 24 and 28.
        /// </summary>
        public int int1;
        public int int2;
        public int int3;
        public int int4;
        /// <summary>
        /// Written and read at offsets 32, 40, 48 and 56.
        /// </summary>
        public double real1;
        public double real2;
        public double real3;
        public double real4;
        /// <summary>
        /// Byte counts at offsets 64, 68, 72 and 76. After SetFrame each equals the length of its
        /// text array.
        /// </summary>
        public int textLength1;
        public int textLength2;
        public int textLength3;
        public int textLength4;
        /// <summary>
        /// May stay null on a frame that is built by hand, as long as the matching length is zero.
        /// </summary>
        public byte[] text1;
        public byte[] text2;
        public byte[] text3;
        public byte[] text4;

        public FrameCommand()
        {
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException from SetFrame when the stated text lengths are
        /// negative or do not fit the buffer.
        /// </summary>
        public FrameCommand(FrameHeader header, byte[] buffer)
        {
            _header = (FrameHeader)header.Clone();
            SetFrame(buffer);
        }

        public override byte[] GetByteStream()
        {
            var headerByteStream = Header.GetByteStream();
            var i = 16;

            // One byte more than Header.Length is allocated, so the stream is one byte longer than
            // the header states.
            var bs = new byte[this.Header.Length + 1];
            Array.Copy(headerByteStream, 0, bs, 0, FrameHeader.HeaderLength);

            Array.Copy(BitConverter.GetBytes(int1), 0, bs, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(int2), 0, bs, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(int3), 0, bs, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(int4), 0, bs, i, 4);
            i += 4;

            Array.Copy(BitConverter.GetBytes(real1), 0, bs, i, 8);
            i += 8;
            Array.Copy(BitConverter.GetBytes(real2), 0, bs, i, 8);
            i += 8;
            Array.Copy(BitConverter.GetBytes(real3), 0, bs, i, 8);
            i += 8;
            Array.Copy(BitConverter.GetBytes(real4), 0, bs, i, 8);
            i += 8;

            // The lengths are written as the fields state them, not taken from the arrays, so the
            // receiver trusts these numbers to split the texts.
            Array.Copy(BitConverter.GetBytes(textLength1), 0, bs, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(textLength2), 0, bs, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(textLength3), 0, bs, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(textLength4), 0, bs, i, 4);
            i += 4;

            // The byte at offset 80 is skipped on both write and read; the texts begin at 81.
            i++;

            // Each textLengthN must not exceed its array's length, and a nonzero length needs a
            // non-null array, or Array.Copy throws.
            if (textLength1 != 0)
            {
                // Texts are packed with no separators. With lengths 3, 0, 2 and 0, text1 fills 81
                // to 83 and text3 fills 84 to 85.
                Array.Copy(text1, 0, bs, i, textLength1);
                i += textLength1;
            }

            if (textLength2 != 0)
            {
                Array.Copy(text2, 0, bs, i, textLength2);
                i += textLength2;

            }

            if (textLength3 != 0)
            {
                Array.Copy(text3, 0, bs, i, textLength3);
                i += textLength3;
            }

            if (textLength4 != 0)
            {
                Array.Copy(text4, 0, bs, i, textLength4);
                i += textLength4;
            }

            return bs;
        }

        public override string ToString()
        {
            // A null text array is shown as empty, as on a frame built with the default constructor
            // and no texts set.
            return "Ramka Command: " +
                "int1: " + int1 +
                " int2: " + int2 +
                " int3: " + int3 +
                " int4: " + int4 +
                " real1: " + real1 +
                " real2: " + real2 +
                " real3: " + real3 +
                " real4: " + real4 +
                " textLength1: " + textLength1 +
                " textLength2: " + textLength2 +
                " textLength3: " + textLength3 +
                " textLength4: " + textLength4 +
                " text1: " + System.Text.Encoding.Default.GetString(text1 ?? new byte[0]) +
                " text2: " + System.Text.Encoding.Default.GetString(text2 ?? new byte[0]) +
                " text3: " + System.Text.Encoding.Default.GetString(text3 ?? new byte[0]) +
                " text4: " + System.Text.Encoding.Default.GetString(text4 ?? new byte[0]);
        }
        /// <summary>
        /// The text arrays are cloned, so editing the copy's bytes leaves the original intact. A
        /// null text stays null.
        /// </summary>
        public override object Clone()
        {
            var framecommand = new FrameCommand();

            framecommand.Header = (FrameHeader)_header.Clone();
            framecommand.int1 = int1;
            framecommand.int2 = int2;
            framecommand.int3 = int3;
            framecommand.int4 = int4;
            framecommand.real1 = real1;
            framecommand.real2 = real2;
            framecommand.real3 = real3;
            framecommand.real4 = real4;

            framecommand.textLength1 = textLength1;
            framecommand.textLength2 = textLength2;
            framecommand.textLength3 = textLength3;
            framecommand.textLength4 = textLength4;

            if (text1 != null)
                framecommand.text1 = (byte[])text1.Clone();
            if (text2 != null)
                framecommand.text2 = (byte[])text2.Clone();
            if (text3 != null)
                framecommand.text3 = (byte[])text3.Clone();
            if (text4 != null)
                framecommand.text4 = (byte[])text4.Clone();

            return framecommand;
        }

        /// <summary>
        /// The fixed fields are assigned before the length check, so a rejected buffer still leaves
        /// them updated. A buffer shorter than 80 bytes throws from BitConverter instead.
        /// </summary>
        protected override void SetFrame(byte[] byteStream)
        {
            var i = 16;

            int1 = BitConverter.ToInt32(byteStream, i);
            i += 4;
            int2 = BitConverter.ToInt32(byteStream, i);
            i += 4;
            int3 = BitConverter.ToInt32(byteStream, i);
            i += 4;
            int4 = BitConverter.ToInt32(byteStream, i);
            i += 4;

            real1 = BitConverter.ToDouble(byteStream, i);
            i += 8;
            real2 = BitConverter.ToDouble(byteStream, i);
            i += 8;
            real3 = BitConverter.ToDouble(byteStream, i);
            i += 8;
            real4 = BitConverter.ToDouble(byteStream, i);
            i += 8;

            textLength1 = BitConverter.ToInt32(byteStream, i);
            i += 4;
            textLength2 = BitConverter.ToInt32(byteStream, i);
            i += 4;
            textLength3 = BitConverter.ToInt32(byteStream, i);
            i += 4;
            textLength4 = BitConverter.ToInt32(byteStream, i);
            i += 4;

            // Keeps the read offset in step with the skipped byte on write, so the texts are read
            // from 81.
            i++;

            // The sum is taken as long so four large lengths cannot overflow int and slip past the
            // check.
            if (textLength1 < 0 || textLength2 < 0 || textLength3 < 0 || textLength4 < 0 ||
                (long)textLength1 + textLength2 + textLength3 + textLength4 > byteStream.Length - i)
            {
                // With an 80-byte buffer, 80 - 81 = -1 and even four zero lengths fail. A 100-byte
                // buffer leaves 19 bytes, so lengths 10, 5, 4 and 0 pass while 10, 5, 5 and 0
                // throw.
                throw new ArgumentOutOfRangeException("byteStream");
            }

            // Zero lengths give empty arrays rather than null, so ToString works on parsed frames.
            text1 = new byte[textLength1];
            text2 = new byte[textLength2];
            text3 = new byte[textLength3];
            text4 = new byte[textLength4];

            // A zero-length copy does nothing, and each copy starts where the previous text ended.
            Array.Copy(byteStream, i, text1, 0, textLength1);
            i += textLength1;
            Array.Copy(byteStream, i, text2, 0, textLength2);
            i += textLength2;
            Array.Copy(byteStream, i, text3, 0, textLength3);
            i += textLength3;
            Array.Copy(byteStream, i, text4, 0, textLength4);
            i += textLength4;
        }
    }
}
