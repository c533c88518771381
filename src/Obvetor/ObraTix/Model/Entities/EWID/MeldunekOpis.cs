/*
 * Holds the descriptive text of a Meldunek report in seven string fields plus a recorded number,
 * linked to the report by id. The parent report is read lazily by id and cached. Opis6NoHTML turns
 * the HTML table kept in Opis6 into plain lines of label and value. Cloning builds a parent and
 * child pair in which the cloned report points back at the cloned description.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.EWID
{
	public class MeldunekOpis : StandardPersistentEntity
	{
		#region Pola prywatne
		private long meldunekId;
		private Meldunek meldunek;
		private string opis;
		private string opis1;
		private string opis2;
		private string opis3;
		private string opis4;
		private string opis5;
		private string opis6;
		private long meldunekRecVerNo;

		#endregion
	
		#region Metody akcesu
		
		/// <summary>
		/// Id meldunku
		/// </summary>
		public long MeldunekId 
		{ 
			get
			{
				return this.meldunekId;
			}
			set 
			{ 
				// SetChanged gets the previous value, so it is called before the assignment.
				SetChanged(this.meldunekId, value);
				this.meldunekId = value;
			} 
		}
		
		/// <summary>
		/// Meldunek
		/// </summary>
		public Meldunek Meldunek 
		{
			get 
			{
				// Reload on an empty cache or an id mismatch; if Read fails the cache stays null
				// and the next get tries again.
				if (this.meldunek == null || (this.meldunek != null && !this.meldunek.Id.Equals(this.meldunekId)))
				{
					this.meldunek = new Meldunek();
					this.meldunek.Id = this.meldunekId;
					if (!this.meldunek.Read())
					{
						this.meldunek = null;
					}
				}
				return this.meldunek; 
			}
			set 
			{ 
				// Only a report with a matching Id, or null to drop the cache, is accepted.
				if (value != null && value.Id != this.meldunekId)
				{
					throw new ArgumentException("Ustawiany obiekt Meldunek ma inny Id niż zapisany!", "Meldunek");
				}
				this.meldunek = value; 
			}
		}
		
		/// <summary>
		/// Opis
		/// </summary>
		public string Opis 
		{ 
			get
			{
				return this.opis;
			}
			set 
			{ 
				SetChanged(this.opis, value);
				this.opis = value;
			} 
		}
		
		/// <summary>
		/// Opis1
		/// </summary>
		public string Opis1 
		{ 
			get
			{
				return this.opis1;
			}
			set 
			{ 
				SetChanged(this.opis1, value);
				this.opis1 = value;
			} 
		}
		
		/// <summary>
		/// Opis2
		/// </summary>
		public string Opis2 
		{ 
			get
			{
				return this.opis2;
			}
			set 
			{ 
				SetChanged(this.opis2, value);
				this.opis2 = value;
			} 
		}
		
		/// <summary>
		/// Opis3
		/// </summary>
		public string Opis3 
		{ 
			get
			{
				return this.opis3;
			}
			set 
			{ 
				SetChanged(this.opis3, value);
				this.opis3 = value;
			} 
		}
		
		/// <summary>
		/// Opis4
		/// </summary>
		public string Opis4 
		{ 
			get
			{
				return this.opis4;
			}
			set 
			{ 
				SetChanged(this.opis4, value);
				this.opis4 = value;
			} 
		}
		
		/// <summary>
		/// Opis5
		/// </summary>
		public string Opis5 
		{ 
			get
			{
				return this.opis5;
			}
			set 
			{ 
				SetChanged(this.opis5, value);
				this.opis5 = value;
			} 
		}
		
		/// <summary>
		/// Opis6
		/// </summary>
		public string Opis6 
		{ 
			get
			{
				return this.opis6;
			}
			set 
			{ 
				SetChanged(this.opis6, value);
				this.opis6 = value;
			} 
		}

        /// <summary>
        /// Opis6 bez znacznikow HTML
        /// </summary>
        public string Opis6NoHTML
        {
            get
            {
                if (!string.IsNullOrEmpty(opis6))
                {
                    // Decoding runs first so that encoded tags become literal ones the
                    // replacements can match. CR and LF are stripped so the only line breaks are
                    // those made from row ends. Empty row and header pairs are removed before the
                    // single tags, otherwise they would leave a stray newline or ": ". Example:
                    // "<tr><th>A</th><td>B</td></tr>" becomes "A: B" followed by
                    // Environment.NewLine. Only exact lowercase tags without attributes are
                    // matched.
                    return System.Web.HttpUtility.HtmlDecode(opis6)
                        .Replace("\r", string.Empty)
                        .Replace("\n", string.Empty)
                        .Replace("<table>", string.Empty)
                        .Replace("</table>", string.Empty)
                        .Replace("<tr></tr>", string.Empty)
                        .Replace("<th></th>", string.Empty)
                        .Replace("<tr>", string.Empty)
                        .Replace("</tr>", Environment.NewLine)
                        .Replace("<th>", string.Empty)
                        .Replace("</th>", ": ")
                        .Replace("<td>", string.Empty)
                        .Replace("</td>", string.Empty);
                        
                }
                else
                {
                    // Null and empty input both give an empty string, never null.
                    return string.Empty;
                }
                
            }
        }

		/// <summary>
		/// MeldunekRecVerNo
		/// </summary>
		public long MeldunekRecVerNo 
		{ 
			get
			{
				return this.meldunekRecVerNo;
			}
			set 
			{ 
				SetChanged(this.meldunekRecVerNo, value);
				this.meldunekRecVerNo = value;
			} 
		}
		
		#endregion
	
		#region Metody publiczne
		/// <summary>
		/// Określa czy obiekt jest już zapełniony czy trzeba go doczytać, gdy zachodzi potrzeba dostępu do niego.
		/// </summary>
		/// <returns></returns>
		public bool IsMeldunekSet()
		{
			return this.meldunek != null;
		}
		#endregion
		
		#region Abstrakcyjne metody klasy bazowej
		
		public override string GetDBTableName()
		{
			return "SWD_REP_MELDUNEK_OPIS";
		}
		
		#endregion
		
		#region Metoda Clone
		
		protected override Object InternalClone(bool readOnly)
		{
			MeldunekOpis obj = new MeldunekOpis();
			this.CloneEntity(obj, readOnly);
			obj.meldunekId = this.meldunekId;
			if (this.IsMeldunekSet())
			{
				// The parent's link to its description is cleared while the parent is cloned, so
				// the cloned report cannot pick up this original through that link. The cloned
				// report is then linked to obj, and the original link is set back to this object
				// afterwards, leaving this object and its parent as they were before the clone.
				this.meldunek.MeldunekOpis = null;
				if (readOnly)
				{
					Meldunek aux = (Meldunek)this.meldunek.CloneReadOnly();
					aux.MeldunekOpis = obj;
					obj.meldunek = aux;
				}
				else
				{
					Meldunek aux = (Meldunek)this.meldunek.Clone();
					aux.MeldunekOpis = obj;
					obj.meldunek = aux;
				}
				this.meldunek.MeldunekOpis = this;
			}
			obj.opis = this.opis;
			obj.opis1 = this.opis1;
			obj.opis2 = this.opis2;
			obj.opis3 = this.opis3;
			obj.opis4 = this.opis4;
			obj.opis5 = this.opis5;
			obj.opis6 = this.opis6;
			// Copied like the text fields.
			obj.meldunekRecVerNo = this.meldunekRecVerNo;
			return obj;
		}
		
		#endregion
		
		public MeldunekOpis(): base()
		{
		}
	}
}
