/*
 * Holds one logistics item as a BSIS element with only scalar fields and no child lists; each
 * setter passes the old and new value to SetChanged before storing. InternalClone copies every
 * field directly after InternalCloneBSIS has copied the shared part, and ResetClonedId, unless
 * called after a deletion, blanks OperativeNo, SerialNo and RegistrationNo through the setters.
 */
#region Using Directives

using System;
using System.IO.Compression;

using Obvetor.ObraTix.DAO.Facade.BSIS;
#endregion

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
	public class BSISLogistic : BSISElement
	{
		private string type;
		private string serialNo;
		private string brand;
		private string producer;
		private short? productionYear;
		private DateTime? expirationDate;
		private double? totalWeight;
		private string registrationNo;

		public string Type {
			get { return type; }
			// As in every setter here, SetChanged runs first so it still sees the old value.
			set { SetChanged(type, value); type = value; }
		}
		public string SerialNo {
			get { return serialNo; }
			set { SetChanged(serialNo, value); serialNo = value; }
		}
		public string Brand {
			get { return brand; }
			set { SetChanged(brand, value); brand = value; }
		}
		public string Producer {
			get { return producer; }
			set { SetChanged(producer, value); producer = value; }
		}
		public short? ProductionYear {
			get { return productionYear; }
			set { SetChanged(productionYear, value); productionYear = value; }
		}
		public DateTime? ExpirationDate {
			get { return expirationDate; }
			set { SetChanged(expirationDate, value); expirationDate = value; }
		}
		public double? TotalWeight {
			get { return totalWeight; }
			set { SetChanged(totalWeight, value); totalWeight = value; }
		}
		public string RegistrationNo {
			get { return registrationNo; }
			set { SetChanged(registrationNo, value); registrationNo = value; }
		}

		public override string GetDBTableName()
		{
			return "SWD_BSIS_LOGISTICS";
		}

		/// <summary>
		/// There are no child lists to clear, and fields such as ExpirationDate, Brand and
		/// TotalWeight stay on the copy.
		/// </summary>
		protected override void ResetClonedId(bool afterDeletion)
		{
			base.ResetClonedId(afterDeletion);
			if (!afterDeletion)
			{
				OperativeNo = String.Empty;
				SerialNo = String.Empty;
				RegistrationNo = String.Empty;
			}
		}

		protected override object InternalClone(bool readOnly)
		{
			BSISLogistic clone = new BSISLogistic();
			InternalCloneBSIS(clone, readOnly);
			clone.type = type;
			clone.serialNo = serialNo;
			clone.brand = brand;
			clone.producer = producer;
			clone.productionYear = productionYear;
			clone.expirationDate = expirationDate;
			clone.totalWeight = totalWeight;
			clone.registrationNo = registrationNo;
			return clone;
		}
	}
}
