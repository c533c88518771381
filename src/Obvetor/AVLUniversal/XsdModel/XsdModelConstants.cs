/*
 * Maps a service operation and the XML namespace of its payload to the ordered list of XSD file
 * names that describe that payload, and holds the file-name and namespace strings the mapping
 * uses. MethodToXsdArray is the only method. Each operation it handles accepts exactly one
 * namespace, and any other pairing gives an empty array.
 */
using System;

namespace Obvetor.AVLUniversal.XsdModel
{
    public static class XsdModelConstants
    {
        /// <summary>
        /// Builds the schema list from a switch on the operation; base.xsd is the first name in
        /// every non-empty result. The namespace test calls Equals on the constant, so a null
        /// dataNamespace fails the match instead of throwing, and the comparison is ordinal and
        /// case sensitive.
        /// </summary>
        static public string[] MethodToXsdArray(ServiceOperations operation, string dataNamespace) {

            switch (operation)
            {

                case ServiceOperations.PutGPSData:
                    if (GpsDataNamespaceV1.Equals(dataNamespace))
                        return new string[] {
                                XsdModelConstants.BaseXsdV1,
                                XsdModelConstants.DevicesBaseXsdV1,
                                XsdModelConstants.GpsDataXsdV1 };
                    // A break rather than a return, so a namespace mismatch falls through to the
                    // empty array at the end, just as an unhandled operation does.
                    break;
                case ServiceOperations.PutIoPortData:
                    if (IOPortDataNamespaceV1.Equals(dataNamespace))
                        return new string[] {
                                XsdModelConstants.BaseXsdV1,
                                XsdModelConstants.DevicesBaseXsdV1,
                                XsdModelConstants.IOPortDataXsdV1 };
                    break;
                case ServiceOperations.PutStatusData:
                    if (StatusDataNamespaceV1.Equals(dataNamespace))
                        return new string[] {
                                XsdModelConstants.BaseXsdV1,
                                XsdModelConstants.DevicesBaseXsdV1,
                                XsdModelConstants.StatusDataXsdV1 };
                    break;
                case ServiceOperations.PostAlive:
                    if (AliveDataNamespaceV1.Equals(dataNamespace))
                        return new string[] {
                                XsdModelConstants.BaseXsdV1,
                                XsdModelConstants.DevicesBaseXsdV1,
                                XsdModelConstants.AliveDataXsdV1 };
                    break;
                // This case returns four names: the deny-request schema and then NaviData.xsd.
                case ServiceOperations.PutDenyRequest:
                    if (PutDenyRequestNamespaceV1.Equals(dataNamespace))
                        return new string[] {
                                XsdModelConstants.BaseXsdV1,
                                XsdModelConstants.DevicesBaseXsdV1,
                                XsdModelConstants.PutDenyRequestXsdV1,
                                XsdModelConstants.NaviDataXsdV1 };
                    break;
                case ServiceOperations.GetRequests:
                    if (RequestsNamespaceV1.Equals(dataNamespace))
                        return new string[] {
                                XsdModelConstants.BaseXsdV1,
                                XsdModelConstants.DevicesBaseXsdV1,
                                XsdModelConstants.DevicesRequestsXsdV1,
                                XsdModelConstants.IncidentDataXsdV1 };
                    break;
                // Example: PutTextData with the PutTextData.xsd namespace yields base.xsd,
                // devices.base.xsd, TextData.xsd, devSpecyfic.FileDB.xsd. The namespace ends in
                // PutTextData.xsd while the file is TextData.xsd, so the two constants cannot be
                // derived from each other.
                case ServiceOperations.PutTextData:
                    if (TextDataNamespaceV1.Equals(dataNamespace))
                        return new string[] {
                                XsdModelConstants.BaseXsdV1,
                                XsdModelConstants.DevicesBaseXsdV1,
                                XsdModelConstants.TextDataXsdV1,XsdModelConstants.DevSpecyficFileDBXsdV1 };
                    break;
                // This case and GetSisPosLst leave out devices.base.xsd and return only two names.
                case ServiceOperations.PutNaviAckRequest:
                    if (NaviDataNamespaceV1.Equals(dataNamespace))
                        return new string[] {
                                XsdModelConstants.BaseXsdV1,
                                XsdModelConstants.NaviDataXsdV1 };
                    break;
                case ServiceOperations.GetSisPosLst:
                    if (SisPosLstNamespaceV1.Equals(dataNamespace))
                        return new string[] {
                                XsdModelConstants.BaseXsdV1,
                                 XsdModelConstants.SiSPosLstXsdV1 };
                    break;
            }

            // Reached on a namespace mismatch or for an operation with no case, such as
            // PostAckRequest. Callers get an empty array, never null, so they can iterate without
            // a null check.
            return new string[] { };
        }

        /// <summary>
        /// Members take implicit values 0 to 9 in declared order, so inserting or reordering a
        /// member changes the number behind every later name.
        /// </summary>
        public enum ServiceOperations
        { 
         PutGPSData    ,
         PostAlive     ,
         GetRequests   ,
         PutIoPortData ,
         PutStatusData ,
         PostAckRequest,
         PutDenyRequest,
         PutTextData,
         PutNaviAckRequest,
         GetSisPosLst
        }



        #region "Nazwy plików XSD"



        /// <summary>
        /// Bare file names with no directory part, as returned by MethodToXsdArray.
        /// </summary>
        public const string BaseXsdV1 = "base.xsd";
        public const string DevicesBaseXsdV1 = "devices.base.xsd"; 

        public const string DevicesRequestsXsdV1 = "devices.requests.xsd";
        public const string GpsDataXsdV1 = "GPSData.xsd";
        public const string StatusDataXsdV1 = "StatusData.xsd";
        public const string IOPortDataXsdV1 = "IOPortData.xsd";
        public const string AliveDataXsdV1 = "AliveData.xsd";
        public const string PutDenyRequestXsdV1 = "PutDenyRequest.xsd";

        public const string TextDataXsdV1 = "TextData.xsd";
        public const string DevSpecyficFileDBXsdV1 = "devSpecyfic.FileDB.xsd";

        public const string NaviDataXsdV1 = "NaviData.xsd";

        public const string IncidentDataXsdV1 = "Incident.xsd";

        public const string SiSPosLstXsdV1 = "SiSPosLst.xsd";

        /// <summary>
        /// These are the namespaces compared against dataNamespace. The IOPortData, StatusData,
        /// NaviData, PutTextData and SiSPosLst ones are the same strings as in the XmlType and
        /// XmlRoot attributes of the model classes, so a change here must be mirrored there.
        /// </summary>
        public const string GpsDataNamespaceV1 = "http://miderio.net.pl/xsd/swd/avlu/devices/GPSData.xsd";
        public const string StatusDataNamespaceV1 = "http://miderio.net.pl/xsd/swd/avlu/devices/StatusData.xsd";
        public const string IOPortDataNamespaceV1 = "http://miderio.net.pl/xsd/swd/avlu/devices/IOPortData.xsd";
        public const string AliveDataNamespaceV1 = "http://miderio.net.pl/xsd/swd/avlu/devices/AliveData.xsd";
        public const string PutDenyRequestNamespaceV1 = "http://miderio.net.pl/xsd/swd/avlu/devices/PutDenyRequest.xsd";

        public const string NaviDataNamespaceV1 = "http://miderio.net.pl/xsd/swd/avlu/devices/NaviData.xsd";
        /// <summary>
        /// Unlike its neighbours, this namespace ends in the shared devices.requests.xsd name
        /// rather than in a per-payload schema name.
        /// </summary>
        public const string RequestsNamespaceV1 = "http://miderio.net.pl/xsd/swd/avlu/devices/devices.requests.xsd";
        public const string TextDataNamespaceV1 = "http://miderio.net.pl/xsd/swd/avlu/devices/PutTextData.xsd";
        public const string DevSpecyficFileDBNamespaceV1 = "http://miderio.net.pl/xsd/swd/avlu/devices/devSpecyfic.FileDB.xsd";
        public const string SisPosLstNamespaceV1 = "http://miderio.net.pl/xsd/swd/avlu/devices/SiSPosLst.xsd";


        /// <summary>
        /// Request type names kept as plain strings; the namespace lookup above does not use them.
        /// </summary>
        public const string GPSDataRequestTypeV1 = "GPSDataRequest";
        public const string IOPortDataRequestTypeV1 = "IOPortDataRequest";
        public const string TextDataRequestTypeV1 = "TextDataRequest";
        public const string NaviDataRequestTypeV1 = "NaviDataRequest";
        public const string IncidentDataRequestTypeV1 = "IncidentDataRequest";
        #endregion "Nazwy plików XSD"
    }
}
