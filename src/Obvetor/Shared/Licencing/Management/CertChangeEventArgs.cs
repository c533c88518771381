using System;

namespace Obvetor.Shared.Licencing.Management
{
    ///<summary>
    ///Zmiana zawartości certyfikatu
    ///</summary>
    public class CertChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Set by CertChanged to the name of the storage that raised the event.
        /// </summary>
        private string storageName;
        ///<summary>
        ///Nazwa magazynu certyfikatu
        ///</summary>
        public string StorageName
        {
            get { return storageName; }
            set { storageName = value; }
        }
    }
}
