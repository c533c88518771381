/*
 * Holds two shared grid column definitions, built once by the static constructor and exposed
 * through read-only properties, so every caller gets the same GridColumn instances.
 */
using DevExpress.XtraGrid.Columns;

namespace Obvetor.MapaSTv3.Gui.Controls.Features
{
	public static class FeaturesGridColumnsRepository
	{

		private static GridColumn sisDeviceActive;
		public static GridColumn SisDeviceActive
		{
			get
			{
				return sisDeviceActive;
			}
		}

		private static GridColumn sisToIncDistance;
		public static GridColumn SisToIncDistance
		{
			get
			{
				return sisToIncDistance;
			}
		}


		static FeaturesGridColumnsRepository()
		{
			// Caption and FieldName are identical, so each column binds to a data field named
			// exactly like its header text.
			sisDeviceActive = new GridColumn { Caption = "AKTYWNY", FieldName = "AKTYWNY", VisibleIndex = 29 };
			sisToIncDistance = new GridColumn { Caption = "ODL. OD ZDARZENIA", FieldName = "ODL. OD ZDARZENIA", VisibleIndex = 30 };
		}
	}
}
