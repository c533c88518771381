/*
 * Keeps the certificate container as an XML file whose path is the CertFilePath entry of the
 * storage parameters. Setup passes the parameters to the base class and, unless loading is
 * skipped, reads the file at once and hands the document to FillCertContainer. PutCertXML writes a
 * document back to the same path, creating its folder first when needed. Every token passed to
 * Auth gets read-write access.
 */
using System;
using System.IO;
using System.Xml;

namespace Obvetor.Shared.Licencing.Management
{
    /// <summary>
    /// Magazyn certyfikatów na plikach
    /// </summary>
    public class FileCertStorage : BaseCertStorage
    {
        /// <summary>
        /// Key under which paramsConfig holds the certificate file path; CheckParams, PutCertXML
        /// and LoadCertContainer all read the path through it.
        /// </summary>
        public static String STORAGE_PARAM_KEY_FILE_PATH
        { get { return "CertFilePath"; } }

        #region Meths.override

        /// <summary>
        /// Rodzaj
        /// </summary>
        public override CertStorageKind StorageKind
        { get { return CertStorageKind.cskFile; } }

        /// <summary>
        /// Nazwa
        /// </summary>
        public override String StorageName
        { get { return "FileCertStorage"; } }

        /// <summary>
        /// Opis
        /// </summary>
        public override String StorageDesc
        { get { return "Magazyn certyfikatów przechowywanych w plikach"; } }

        /// <summary>
        /// Zwraca opis parametru o podanym kluczu
        /// </summary>
        /// <param name="paramKey"></param>
        /// <returns></returns>
        public override String GetParamDescription(String paramKey)
        {
            // Only the file-path key has a description; any other key gives null.
            if (paramKey == STORAGE_PARAM_KEY_FILE_PATH)
                return "Ścieżka pliku certyfikatu";
            else
                return null;
        }

        /// <summary>
        /// Podanie poświadczeń dla magazynu
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public override AccessMode Auth(CertAuthToken token)
        {
            return AccessMode.amRW;
        }

        /// <summary>
        /// Ustawienie parametrów magazynu
        /// </summary>
        /// <param name="configParams">Kluczem jest nazwa pliku z certyfikatem</param>
        /// <param name="skipLoad">Nie ładuj kontenera</param>
        public override void Setup(CertConfig configParams, bool skipLoad)
        {
            base.Setup(configParams, skipLoad);
            // isInitialized is set only after the load returns; a missing file makes
            // LoadCertContainer throw first, so the flag is not set here. With skipLoad nothing is
            // read.
            if (!skipLoad)
            {
                LoadCertContainer();
                isInitialized = true;
            }
        }

        /// <summary>
        /// Zapisuje certyfikat do magazynu
        /// </summary>
        /// <param name="containerXML">Wstawiane dane dokumentu XML wejściowego</param>
        /// <param name="forceUpdate">Wymuszone nadpisanie magazynu</param>
        public override void PutCertXML(XmlDocument containerXML, Boolean forceUpdate)
        {
            // The base implementation runs before anything touches the disk, and an exception from
            // it stops the save.
            base.PutCertXML(containerXML, forceUpdate);

            try
            {
                // Any failure, including the directory error built below, is wrapped again by the
                // outer catch, so the final message names both the file path and the inner cause.
                string dirName = Path.GetDirectoryName(paramsConfig[STORAGE_PARAM_KEY_FILE_PATH]);
                if (!Directory.Exists(dirName))
                {
                    try
                    {
                        Directory.CreateDirectory(dirName);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Błąd podczas tworzenia katalogu pliku certyfikatu (" + dirName + ") : " + ex.Message);
                    }
                }
                // XmlDocument.Save replaces any existing file at that path.
                containerXML.Save(paramsConfig[STORAGE_PARAM_KEY_FILE_PATH]);
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd podczas zapisywania certyfikatu do magazynu (" + paramsConfig[STORAGE_PARAM_KEY_FILE_PATH] + ") : " + ex.Message);
            }
        }

        #endregion

        protected override Boolean CheckParams()
        {
            // Throws rather than returning false, so the method only ever returns true.
            if (paramsConfig[STORAGE_PARAM_KEY_FILE_PATH] == null)
                throw new ArgumentException("Brak parametru ścieżki do pliku certyfikatu: " + STORAGE_PARAM_KEY_FILE_PATH);
            return true;
        }

        /// <summary>
        /// The file must already exist; no empty container is created on load.
        /// </summary>
        protected override void LoadCertContainer()
        {
            // jeżeli nie istnieje to rzucamy wyjątek
            if (!File.Exists(paramsConfig[STORAGE_PARAM_KEY_FILE_PATH]))
                throw new InvalidOperationException("Brak podanego pliku certyfikatu: " + paramsConfig[STORAGE_PARAM_KEY_FILE_PATH]);

            XmlDocument containerXml = new XmlDocument();
            containerXml.Load(paramsConfig[STORAGE_PARAM_KEY_FILE_PATH]);
            FillCertContainer(containerXml);
        }
    }
}
