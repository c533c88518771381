/*
 * A FileNotFoundException subtype for a missing world file. Every constructor funnels into the
 * three-argument one, which passes message, file name and inner exception to the base, with
 * omitted values set to null.
 */
using System;
using System.IO;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class WorldFileNotFoundException : FileNotFoundException
    {
        public WorldFileNotFoundException() : this(null, null, null) { }
        public WorldFileNotFoundException(String message) : this(message, null, null) { }
        public WorldFileNotFoundException(String message, Exception innerException) : this(message, null, innerException) { }
        public WorldFileNotFoundException(String message, String fileName) : this(message, fileName, null) { }
        public WorldFileNotFoundException(String message, String fileName, Exception innerException) : base(message, fileName, innerException) { }
    }
}
