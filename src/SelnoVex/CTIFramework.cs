/*
 * Process-wide static holder for the active ISelnoVex instance and a shared SimpleLogWriter.
 */
using System;
using SelnoVex.Facade;
using Obvetor.LogWriter;

namespace SelnoVex
{
    public static class CTIFramework
    {
        private static SimpleLogWriter logger;

        private static ISelnoVex cti;
        public static ISelnoVex CTI 
        { 
            get 
            {
                return cti;                 
            }
            internal set 
            {
                // Only replacing one non-null instance with another is rejected; assigning null,
                // or assigning into an empty slot, always succeeds.
                if (cti != null && value != null) 
                {
                    throw new InvalidOperationException("Komponent CTI został już zainicjalizowany!");
                }

                cti = value;
            }
        }

        public static SimpleLogWriter Logger 
        { 
            get 
            {
                return logger;
            }
            set 
            {
                logger = value;
            }
        }

    }
}
