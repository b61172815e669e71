using System;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace A
{
	// The graph window's own steps that its designer and handlers call. Their bodies are in no file
	// (the window's zoom, pan, tips, snapshot, toggle, full screen and bar buttons): each throws.
	public partial class GraphForm
	{
		/// <summary>The first bar button's step (barButtonItem1); its body is in no file.</summary>
		private void PN() { throw new NotSupportedException("GraphForm.PN: the first bar button's step is in no file"); }

		/// <summary>The second bar button's step (barButtonItem2); its body is in no file.</summary>
		private void KN() { throw new NotSupportedException("GraphForm.KN: the second bar button's step is in no file"); }

		/// <summary>The third bar button's step (barButtonItem3); its body is in no file.</summary>
		private void WN() { throw new NotSupportedException("GraphForm.WN: the third bar button's step is in no file"); }

		/// <summary>The snapshot button's step; its body is in no file.</summary>
		private void ON() { throw new NotSupportedException("GraphForm.ON: the snapshot step is in no file"); }

		/// <summary>The CSV export button's handler (exportCsvButton); the export format is in no file.</summary>
		private void ON(object sender, ItemClickEventArgs e) { throw new NotSupportedException("GraphForm.ON: the graph's CSV export format is in no file"); }

		/// <summary>The toggle button's step; its body is in no file.</summary>
		private void QN() { throw new NotSupportedException("GraphForm.QN: the toggle step is in no file"); }

		/// <summary>The full-screen button's step; its body is in no file.</summary>
		private void GN() { throw new NotSupportedException("GraphForm.GN: the full-screen step is in no file"); }

		/// <summary>The first step of RefreshGraph (before the title is read); its body is in no file.</summary>
		private void YN() { throw new NotSupportedException("GraphForm.YN: the graph refresh's first step is in no file"); }

		/// <summary>The last step of RefreshGraph (after the title is read); its body is in no file.</summary>
		private void IN() { throw new NotSupportedException("GraphForm.IN: the graph refresh's last step is in no file"); }

		/// <summary>The step after ResetImage puts the graph image back; its body is in no file.</summary>
		private void HN() { throw new NotSupportedException("GraphForm.HN: the step after the image reset is in no file"); }

		/// <summary>The layout step on the first visible resize of the graph panel; its body is in no file.</summary>
		private void BN() { throw new NotSupportedException("GraphForm.BN: the first-resize layout step is in no file"); }

		/// <summary>The picture box's MouseClick handler; its body is in no file.</summary>
		private void RN(object sender, MouseEventArgs e) { throw new NotSupportedException("GraphForm.RN: the graph's mouse click is in no file"); }

		/// <summary>The picture box's MouseDoubleClick handler; its body is in no file.</summary>
		private void VN(object sender, MouseEventArgs e) { throw new NotSupportedException("GraphForm.VN: the graph's double click is in no file"); }

		/// <summary>The picture box's MouseDown handler; its body is in no file.</summary>
		private void IN(object sender, MouseEventArgs e) { throw new NotSupportedException("GraphForm.IN: the graph's mouse down is in no file"); }

		/// <summary>The picture box's MouseMove handler; its body is in no file.</summary>
		private void BN(object sender, MouseEventArgs e) { throw new NotSupportedException("GraphForm.BN: the graph's mouse move is in no file"); }

		/// <summary>The picture box's MouseUp handler; its body is in no file.</summary>
		private void QN(object sender, MouseEventArgs e) { throw new NotSupportedException("GraphForm.QN: the graph's mouse up is in no file"); }
	}
}
