using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.Model.Entities.EWID
{
	/// <summary>
	/// Review record of one report version, stored in SWD_REP_MELDUNEK_CHECK, with the level, unit,
	/// reviewing person, result and comment.
	/// </summary>
	public class MeldunekCheck : StandardPersistentEntity
	{

		#region wlasnosci

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Int64 meldunekId;
		public Int64 MeldunekId
		{
			get { return this.meldunekId; }
			set { SetChanged(this.meldunekId, value); this.meldunekId = value; }
		}

		/// <summary>
		/// Właściwość pobierającą obiekt, którego Id jest przechowywany w polu "meldunekId"
		/// </summary>
		private Meldunek meldunek;
		public Meldunek Meldunek
		{
			get
			{
				// MeldunekId is not nullable, so a read is always tried; the cache is reloaded
				// when it is empty or its Id no longer matches MeldunekId, and stays null if Read
				// fails.
				if (meldunek == null || (meldunek != null && !meldunek.Id.Equals(meldunekId)))
				{
					this.meldunek = new Meldunek();
					this.meldunek.Id = meldunekId;
					if (!this.meldunek.Read())
					{
						this.meldunek = null;
					}
				}

				return this.meldunek;
			}
			set
			{
				// The Meldunek object can only be attached when its Id equals MeldunekId; set
				// MeldunekId first.
				if (value != null && value.Id != this.meldunekId)
				{
					throw new ArgumentException("Ustawiany obiekt Meldunek ma inny Id niż zapisany!", "Meldunek");
				}

				this.meldunek = value;
			}
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Int64 checkRecVerNo;
		public Int64 CheckRecVerNo
		{
			get { return this.checkRecVerNo; }
			set { SetChanged(this.checkRecVerNo, value); this.checkRecVerNo = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private MeldunekCheckLevel checkLevel;
		public MeldunekCheckLevel CheckLevel
		{
			get { return this.checkLevel; }
			set { SetChanged(this.checkLevel, value); this.checkLevel = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Boolean isCurrent4Level;
		public Boolean IsCurrent4Level
		{
			get { return this.isCurrent4Level; }
			set { SetChanged(this.isCurrent4Level, value); this.isCurrent4Level = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Int64 checkOuId;
		public Int64 CheckOuId
		{
			get { return this.checkOuId; }
			set { SetChanged(this.checkOuId, value); this.checkOuId = value; }
		}

		/// <summary>
		/// Właściwość pobierającą obiekt, którego Id jest przechowywany w polu "checkOuId"
		/// </summary>
		public OrganizationUnit CheckOU
		{
			get
			{
				// No null check: CheckOuId is not nullable, so the lookup runs even for the
				// default value 0.
				return DataFramework.OUDictionaryFramework.GetOUById(checkOuId);
			}
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Int64 checkBsisId;
		public Int64 CheckBsisId
		{
			get { return this.checkBsisId; }
			set { SetChanged(this.checkBsisId, value); this.checkBsisId = value; }
		}

		/// <summary>
		/// Właściwość pobierającą obiekt, którego Id jest przechowywany w polu "checkBsisId"
		/// </summary>
		private BSISPerson checkBsis;
		public BSISPerson CheckBsis
		{
			get
			{
				// Same lazy loading as Meldunek: a failed Read leaves null and is retried on the
				// next access.
				if (checkBsis == null || (checkBsis != null && !checkBsis.Id.Equals(checkBsisId)))
				{
					this.checkBsis = new BSISPerson();
					this.checkBsis.Id = checkBsisId;
					if (!this.checkBsis.Read())
					{
						this.checkBsis = null;
					}
				}

				return this.checkBsis;
			}
			set
			{
				// The person's Id must equal CheckBsisId; the setter never updates CheckBsisId.
				if (value != null && value.Id != this.checkBsisId)
				{
					throw new ArgumentException("Ustawiany obiekt CheckBsis ma inny Id niż zapisany!", "CheckBsis");
				}

				this.checkBsis = value;
			}
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Boolean checkResult;
		public Boolean CheckResult
		{
			get { return this.checkResult; }
			set { SetChanged(this.checkResult, value); this.checkResult = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private String checkComment;
		public String CheckComment
		{
			get { return this.checkComment; }
			set { SetChanged(this.checkComment, value); this.checkComment = value; }
		}

		/// <summary>
		/// Zmiana właściwości. W przypadku zmiany musi być wykonana zmiana wg własności.
		/// </summary>
		private Nullable<Int64> messageId;
		public Nullable<Int64> MessageId
		{
			get { return this.messageId; }
			set { SetChanged(this.messageId, value); this.messageId = value; }
		}

		#endregion

		#region override

		/// <summary>
		/// Zwraca nazwę tabeli w bazie danych.
		/// </summary>
		/// <returns>nazwa tabeli w bazie danych.</returns>
		public override String GetDBTableName()
		{
			return "SWD_REP_MELDUNEK_CHECK";
		}

		#endregion

		#region metody

		/// <summary>
		/// True only when a report object is cached, not merely when MeldunekId is set.
		/// </summary>
		public Boolean IsMeldunekSet()
		{
			return this.meldunek != null;
		}

		public Boolean IsCheckBsisSet()
		{
			return this.checkBsis != null;
		}
		#endregion

		/// <summary>
		/// Fields are copied directly so the clone is not marked changed; cached report and person
		/// objects are cloned in the same read-only mode, and ones never loaded are left to lazy
		/// loading.
		/// </summary>
		protected override Object InternalClone(Boolean readOnly)
		{
			MeldunekCheck obj = new MeldunekCheck();

			base.CloneEntity(obj, readOnly);

			obj.meldunekId = this.meldunekId;
			if (IsMeldunekSet())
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
			obj.checkRecVerNo = this.checkRecVerNo;
			obj.checkLevel = this.checkLevel;
			obj.isCurrent4Level = this.isCurrent4Level;
			obj.checkOuId = this.checkOuId;
			obj.checkBsisId = this.checkBsisId;
			if (IsCheckBsisSet())
			{
				if (readOnly)
				{
					obj.checkBsis = (BSISPerson)this.checkBsis.CloneReadOnly();
				}
				else
				{
					obj.checkBsis = (BSISPerson)this.checkBsis.Clone();
				}
			}
			obj.checkResult = this.checkResult;
			obj.checkComment = this.checkComment;
			obj.messageId = this.messageId;

			return obj;
		}

	}
}
