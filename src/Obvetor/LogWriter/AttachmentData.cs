/*
 * Holds one attachment as raw bytes plus a file name and extension, which
 * EmergencyLog.SaveAttachment joins as name.extension; every member is a plain field-backed
 * property with no checks, so any value, including null, is stored as given.
 */
using System;

namespace Obvetor.LogWriter
{
    [Serializable]
    public class AttachmentData
    {
        byte[] data;
        string fileExtension;
        string fileName;

        public AttachmentData()
        {
        }

        public AttachmentData(byte[] data)
        {
            Data = data;
        }

        public AttachmentData(byte[] data, string fileName, string fileExtension)
        {
            Data = data;
            FileName = fileName;
            FileExtension = fileExtension;
        }

        public string FileExtension
        {
            get { return fileExtension; }
            set { fileExtension = value; }
        }

        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
    }
}
