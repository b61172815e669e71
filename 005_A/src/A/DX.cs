using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace A
{
	/// <summary>
	/// The licence form's dialog to switch the licence server (PJX, "switch server"): lists the
	/// servers found, and O is the port the user enters; OK/Cancel close it.
	/// </summary>
	public class DX : XtraForm
	{
		private readonly ListBox servers = new ListBox();
		private readonly NumericUpDown port = new NumericUpDown();
		private readonly Button ok = new Button();
		private readonly Button cancel = new Button();

		public DX(string caption, List<string> entries)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(300, 220);
			servers.SetBounds(10, 10, 280, 120);
			servers.Items.AddRange(entries.ToArray());
			port.SetBounds(10, 140, 280, 24);
			port.Maximum = 65535;
			ok.SetBounds(10, 180, 135, 28);
			ok.DialogResult = DialogResult.OK;
			cancel.SetBounds(155, 180, 135, 28);
			cancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { servers, port, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>The port the user entered.</summary>
		public int O => (int)port.Value;
	}
}
