/*
 * Holds one numbered string value of a Meldunek report, stored together with the parent id and an
 * Lp ordinal. The parent report is read lazily by id, cached, and read again when the id changes.
 * InternalClone copies the fields and clones the parent only when it is already cached.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.EWID
{
	public class MeldunekONZ : StandardPersistentEntity
	{
		#region Pola prywatne
		private long meldunekId;
		private Meldunek meldunek;
		private long lp;
		private string onz;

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
				// The old value reaches SetChanged before the field is replaced.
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
				// Reloads when the cache is empty or holds a report with another id; a failed Read
				// leaves null, so each later get retries the read.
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
				// Rejects an object whose Id differs from MeldunekId; assigning null just clears
				// the cache.
				if (value != null && value.Id != this.meldunekId)
				{
					throw new ArgumentException("Ustawiany obiekt Meldunek ma inny Id niż zapisany!", "Meldunek");
				}
				this.meldunek = value; 
			}
		}
		
		/// <summary>
		/// Lp
		/// </summary>
		public long Lp 
		{ 
			get
			{
				return this.lp;
			}
			set 
			{ 
				SetChanged(this.lp, value);
				this.lp = value;
			} 
		}
		
		/// <summary>
		/// Onz
		/// </summary>
		public string Onz 
		{ 
			get
			{
				return this.onz;
			}
			set 
			{ 
				SetChanged(this.onz, value);
				this.onz = value;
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
			return "SWD_REP_MELDUNEK_ONZ";
		}
		
		#endregion
		
		#region Metoda Clone
		
		protected override Object InternalClone(bool readOnly)
		{
			MeldunekONZ obj = new MeldunekONZ();
			this.CloneEntity(obj, readOnly);
			obj.meldunekId = this.meldunekId;
			// The parent is cloned only if loaded, in the same read-only mode as this clone;
			// otherwise the id alone lets the clone read it later.
			if (this.IsMeldunekSet())
			{
				if (readOnly)
				{
					obj.meldunek = (Meldunek)this.meldunek.CloneReadOnly();
				}
				else
				{
					obj.meldunek = (Meldunek)this.meldunek.Clone();
				}
			}
			obj.lp = this.lp;
			obj.onz = this.onz;
			return obj;
		}
		
		#endregion
		
		public MeldunekONZ(): base()
		{
		}
	}
}
