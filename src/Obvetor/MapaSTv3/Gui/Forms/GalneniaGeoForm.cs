/*
 * Wraps a GeoFrame subclass in its own top-level window. The constructor docks the frame as the
 * form's content and copies its size, name and start position. The form hands state saving and
 * restoring to the frame and background work to the base form. The explicit IGeoForm members pass
 * straight to the matching Form members, so callers holding only the interface can show, own and
 * watch the window.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.Utils;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.MapaSTv3.Gui.Frames.Common;


namespace Obvetor.MapaSTv3.Gui.Forms
{
	public class GalneniaGeoForm<TFrame> : ObvetorForm, IGeoForm<TFrame>, IGeoForm where TFrame : GeoFrame
	{
		/// <summary>
		/// The hosted frame is set once in the constructor; both Frame properties and the state
		/// methods read it.
		/// </summary>
		private TFrame frame;

		private System.ComponentModel.IContainer components = null;

		public GalneniaGeoForm(TFrame frame)
		{
			this.frame = frame;

			InitializeComponent();

			Controls.Add(this.frame);
			// The size is copied before docking because Fill resizes the frame to the current
			// client area, so swapping these lines would lose the frame's designed size.
			ClientSize = this.frame.Size;
			this.frame.Dock = DockStyle.Fill;
			Name = this.frame.Name;
			StartPosition = frame.ParentFormStartPosition;
		}

		public TFrame Frame { get { return frame; } }
		GeoFrame IGeoForm.Frame { get { return frame; } }

		public override int FormType
		{
			// The id is looked up from the frame type alone, not from this instance.
			get { return GalneniaGeoFormFactory.GetMapFormType<TFrame>(); }
		}

		public override string GetCustomStateObject()
		{
			return frame.SerializeState();
		}

		public override void ApplyCustomStateObject(string xml)
		{
			frame.DeserializeState(xml);
		}

		protected override void InitializeStateManager()
		{
			// Forms centered on their parent skip the base state-manager setup; every other start
			// position keeps it.
			if (StartPosition != FormStartPosition.CenterParent)
			{
				base.InitializeStateManager();
			}
		}

		public System.ComponentModel.BackgroundWorker StartBackgroundWorker(System.ComponentModel.DoWorkEventHandler workMethod,
			System.ComponentModel.RunWorkerCompletedEventHandler completedMethod, object workerArgument, string displayText,
			bool useMarquee, bool showCancelButton, bool completeMethodWithShield)
		{
			// The last two flags are passed in the reverse of this method's parameter order.
			return base.CreateAndStartBackgroundWorker(workMethod, completedMethod, workerArgument, displayText, useMarquee, completeMethodWithShield, showCancelButton);
		}

		protected override void Dispose(bool disposing)
		{
			// components is created in InitializeComponent, so it is null only if that call never
			// ran.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "MapForm";
		}

		#endregion

		#region IGeoForm Members

		event FormClosingEventHandler IGeoForm.FormClosing
		{
			add { FormClosing += value; }
			remove { FormClosing -= value; }
		}

		event FormClosedEventHandler IGeoForm.FormClosed
		{
			add { FormClosed += value; }
			remove { FormClosed -= value; }
		}

		Form IGeoForm.Owner
		{
			get { return Owner; }
			set { Owner = value; }
		}

		bool IGeoForm.Visible
		{
			get { return Visible; }
			set { Visible = value; }
		}

		void IGeoForm.Show()
		{
			Show();
		}

		void IGeoForm.Show(System.Windows.Forms.IWin32Window owner)
		{
			Show(owner);
		}

		DialogResult IGeoForm.ShowDialog()
		{
			return ShowDialog();
		}

		DialogResult IGeoForm.ShowDialog(IWin32Window owner)
		{
			return ShowDialog(owner);
		}

		void IGeoForm.BringToFront()
		{
			BringToFront();
		}

		#endregion
	}

}
