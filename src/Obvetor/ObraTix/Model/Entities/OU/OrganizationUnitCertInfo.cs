/*
 * A plain holder for a certificate's name and expiration date, with no base class and no change
 * tracking, unlike the entity classes beside it.
 */
using System;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    public class OrganizationUnitCertInfo
    {
        private string certificateName;
        public string CertificateName
        {
            get { return certificateName; }
            set { certificateName = value; }
        }

        private DateTime certificateExpirationDate;
        public DateTime CertificateExpirationDate
        {
            get { return certificateExpirationDate; }
            set { certificateExpirationDate = value; }
        }
    }
}
