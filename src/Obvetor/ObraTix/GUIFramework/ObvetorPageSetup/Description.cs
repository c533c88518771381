/*
 * Carries the text data for a printout: two titles, an address, a place-and-date line, a creator,
 * an optional comment block and a free-space flag, all as plain settable properties. The static
 * helpers build default values from Framework.LoggedUser: the organisational unit's name, its main
 * institution address contact and the business time. SetDefaultDescription calls these helpers to
 * fill the address, place-and-date and creator. The comment fields and InsertFreespace keep
 * whatever they already held.
 */
using System.Linq;
using System.Text;
using Obvetor.ObraTix.Model.Entities.Contacts;

namespace Obvetor.ObraTix.GUIFramework.ObvetorPageSetup
{
    /// <summary>
    /// Input data class for printing.
    /// </summary>
	public class Description
	{
	    #region Attributes
		private string title1;
		private string title2;
		private string address;
		/// <summary>
		/// Backs the CityDate property. The field and property names differ, so search for both
		/// when changing either.
		/// </summary>
		private string date;
		private bool commentsVisible;
		private string commentHeader;
		private string commentContent;
		private string creator;
        private bool insertFreespace;
	    #endregion

        public Description()
        {
            // InsertFreespace starts as true. Every other field starts as null or false until it
            // is set, for example by SetDefaultDescription.
            insertFreespace = true;
        }

		public string Title1
		{
			get
			{
				return title1;
			}
			set
			{
				title1 = value;
			}
		}

		public string Title2
		{
			get
			{
				return title2;
			}
			set
			{
				title2 = value;
			}
		}

		public string Address
		{
			get
			{
				return address;
			}
			set
			{
				address = value;
			}
		}

		public string CityDate
		{
			get
			{
				return date;
			}
			set
			{
				date = value;
			}
		}

		public string CommentHeader
		{
			get
			{
				return commentHeader;
			}
			set
			{
				commentHeader = value;
			}
		}

		public string CommentContent
		{
			get
			{
				return commentContent;
			}
			set
			{
				commentContent = value;
			}
		}

		public bool CommentsVisible
		{
			get
			{
				return commentsVisible;
			}
			set
			{
				commentsVisible = value;
			}
		}

		public string Creator
		{
			get
			{
				return creator;
			}
			set
			{
				creator = value;
			}
		}
	    
        public bool InsertFreespace
        {
            get { return insertFreespace; }
            set { insertFreespace = value; }
        }
		
		

        public static string GetLoggedUserAddress()
        {
            StringBuilder addr = new StringBuilder();
            // The unit name is always the first line. Contact lines follow only when the unit has
            // an address and a main institution address contact is found; otherwise the result is
            // just the name plus a line break.
            addr.AppendLine(Framework.LoggedUser.OU.Name);
            if (Framework.LoggedUser.OU.Address != null)
            {
                Contact cont = Framework.LoggedUser.OU.Address.ContactObject.FindMainContact(ContactType.Address, ContactSubType.AddressInstitution);
                if (cont != null)
                {
                    addr.AppendLine(cont.StreetWithNumbers);
                    // Postal code and locality share one line. The space is added only when the
                    // postal code is non-empty, so code "00-950" and locality "Town" give "00-950
                    // Town", while an empty code gives just "Town".
                    addr.Append(cont.PostalCode);
                    if (!string.IsNullOrEmpty(cont.PostalCode))
                    {
                        addr.Append(" ");
                    }
                    addr.AppendLine(cont.Locality);
                }
            }
            return addr.ToString();
        }

        public static string GetLoggedUserCityDate()
        {
            StringBuilder citydate = new StringBuilder();
            if (Framework.LoggedUser.OU.Address != null)
            {
                Contact cont = Framework.LoggedUser.OU.Address.ContactObject.FindMainContact(ContactType.Address, ContactSubType.AddressInstitution);
                if (cont != null)
                {
                    citydate.Append(cont.Locality);
                    // If there is no contact or the locality is empty, the separator is skipped
                    // and the text starts directly with the "dn. " prefix.
                    if (!string.IsNullOrEmpty(cont.Locality))
                    {
                        citydate.Append(", ");
                    }
                }
            }
            citydate.Append("dn. ");
            // The date comes from Framework.GetBusinessTime rather than the machine clock. It is
            // formatted as two-digit day, two-digit month and four-digit year joined by dashes.
            citydate.Append(Framework.GetBusinessTime().ToString("dd-MM-yyyy"));
            citydate.Append("r.");
            return citydate.ToString();
        }

        public static string GetLoggedUserName()
        {
            return Framework.LoggedUser.UserName;
        }

        public void SetDefaultDescription()
        {

            // Both titles are overwritten with empty strings. CommentsVisible, CommentHeader,
            // CommentContent and InsertFreespace are left untouched.
            this.Address = GetLoggedUserAddress();
            this.CityDate = GetLoggedUserCityDate();
            this.Creator = GetLoggedUserName();
            this.Title1 = string.Empty;
            this.Title2 = string.Empty;
        }
		
	}


}
