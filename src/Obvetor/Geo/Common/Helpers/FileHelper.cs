using System;
using System.IO;

namespace Obvetor.Geo.Common.Helpers
{
    public static class FileHelper
    {
        /// <summary>
        /// Writes newValue at the position in the file when the byte there is oldValue; returns
        /// whether it did. A file shorter than the position is left alone.
        /// </summary>
        public static Boolean ReplaceByte(String filePath, Int64 position, Byte oldValue, Byte newValue)
        {
            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite))
            {
                if (stream.Length <= position)
                {
                    return false;
                }
                stream.Position = position;
                if (stream.ReadByte() != oldValue)
                {
                    return false;
                }
                stream.Position = position;
                stream.WriteByte(newValue);
                return true;
            }
        }
    }
}
