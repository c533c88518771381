/*
 * Holds one persisted row with a location, kind, mobility flag and minimum, maximum and current
 * quantities, linked to a ShiftReportKatowice by its id. Each setter passes the old and new value
 * to the base entity's SetChanged before storing the new value, and most setters also raise
 * PropertyChanged for bindings. The parent report is loaded lazily from the stored id, and Prc
 * derives a fill percentage from the quantities.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using System.ComponentModel;

namespace Obvetor.ObraTix.Model.Entities.OU
{
	public class ShiftReportChemKatowice :  StandardPersistentEntity, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		private int displayOrder;
		private string location;
		private string kind;
		private bool isMobile;
		private double minQuantity;
		private double maxQuantity;
		private double currentQuantity;		

		private long reportKatowiceId;
		private ShiftReportKatowice reportKatowice;

		public long ReportKatowiceId {
			get { return reportKatowiceId; }
			set {
				this.SetChanged (reportKatowiceId, value);
				reportKatowiceId = value;
				RaisePropertyChanged ("ReportKatowiceId");
			}
		}

		/// <summary>
		/// Loads the parent on first access, and again whenever the cached object's Id no longer
		/// matches ReportKatowiceId, so changing the id makes the next read fetch the new parent;
		/// returns null when Read reports failure.
		/// </summary>
		public ShiftReportKatowice ReportKatowice {
			get { 
				if (reportKatowice == null || (reportKatowice != null && !reportKatowice.Id.Equals (reportKatowiceId))) {
					reportKatowice = new ShiftReportKatowice ();
					reportKatowice.Id = reportKatowiceId;
					if (!reportKatowice.Read ())
						reportKatowice = null;
				}
				return reportKatowice;
			}
			set { 
				// Accepts only null or an object whose Id already equals ReportKatowiceId;
				// assigning it never changes the stored id.
				if (value != null && value.Id != reportKatowiceId)
					throw new System.ArgumentException ("Ustawiany obiekt Report ma inny Id niż zapisany!", "Report");
				reportKatowice = value;
			}
		}

		public double CurrentQuantity {
			get { return currentQuantity; }
			set {
				SetChanged (currentQuantity, value);
				currentQuantity = value;
				RaisePropertyChanged ("CurrentQuantity");
			}
		}

		public double MaxQuantity {
			get { return maxQuantity; }
			set {
				SetChanged (maxQuantity, value);
				maxQuantity = value;
				RaisePropertyChanged ("MaxQuantity");
			}
		}

		public double MinQuantity {
			get { return minQuantity; }
			set {
				SetChanged (minQuantity, value);
				minQuantity = value;
				RaisePropertyChanged ("MinQuantity");
			}
		}

		public bool IsMobile {
			get { return isMobile; }
			set {
				SetChanged (isMobile, value);
				isMobile = value;
				RaisePropertyChanged ("IsMobile");
			}
		}

		public string Kind {
			get { return kind; }
			set {
				SetChanged (kind, value);
				kind = value;
			}
		}

		public string Location {
			get { return location; }
			set { 
				SetChanged (location, value);
				location = value;
			}

		}
		public int DisplayOrder {
			get { return displayOrder; }
			set { 
				SetChanged (displayOrder, value);
				displayOrder = value; 
				RaisePropertyChanged ("SortOrder");
			}
		}

		/// <summary>
		/// Gives the current quantity as a percentage of the maximum, e.g. 30 of 120 gives 25; a
		/// maximum of zero or below yields 0 rather than dividing.
		/// </summary>
		public double Prc {
			get { 
				var mt = 0.0;
				if (maxQuantity > 0)
					mt = (currentQuantity / maxQuantity) * 100;
				return mt; 
			}
		}

		public override string GetDBTableName() // Return the name of DB Table
		{
			return "SWD_SUM_SHIFT_REP_CHEM_KAT";
		} 

		/// <summary>
		/// Copies every field except the cached parent object, so the clone loads its parent from
		/// reportKatowiceId on first access.
		/// </summary>
		protected override object InternalClone(bool readOnly)
		{
			ShiftReportChemKatowice retval = new ShiftReportChemKatowice();
			base.CloneEntity(retval, readOnly);
			retval.displayOrder = displayOrder;
			retval.reportKatowiceId = reportKatowiceId;
			retval.minQuantity = minQuantity;
			retval.maxQuantity = maxQuantity;
			retval.currentQuantity = currentQuantity;
			retval.kind = kind;
			retval.location = location;
			retval.isMobile = isMobile;
			return retval;
		}

		/// <summary>
		/// The null check skips raising the event when nothing is subscribed.
		/// </summary>
		private void RaisePropertyChanged (string propertyName)
		{   
			if (PropertyChanged != null)
				PropertyChanged (this, new PropertyChangedEventArgs (propertyName));
		}

	}
}
