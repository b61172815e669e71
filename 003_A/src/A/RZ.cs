namespace A
{
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using DevExpress.XtraReports.UI;
	using XGSLabGlobals.Enums;

	/// <summary>
	/// Transient section of the VZ report: the graphs of the transient kinds VZ tests before
	/// adding this section (touch and step voltage, current, voltage, impedance, potential,
	/// spectrum), laid out as the other graph sections.
	/// </summary>
	public class RZ : QZ
	{
		private XRLabel titleLabel;

		public RZ()
		{
			InitializeComponent();
		}

		public RZ(IApplication owner) : base(owner)
		{
			InitializeComponent();
		}

		public override void O(object data)
		{
			base.O(data);
			List<HIN> graphs = yt.ri.Where(graph => graph.ffk == EnumerationGraph.TransientTouchVoltage || graph.ffk == EnumerationGraph.TransientCurrent
				|| graph.ffk == EnumerationGraph.TransientVoltage || graph.ffk == EnumerationGraph.TransientImpedance || graph.ffk == EnumerationGraph.TransientPotential
				|| graph.ffk == EnumerationGraph.TransientStepVoltage || graph.ffk == EnumerationGraph.TransientSpectrum).ToList();
			NN(graphs, new PointF(yv, titleLabel.LocationF.Y + titleLabel.SizeF.Height), new SizeF(yw, yx), yy);
		}

		private void InitializeComponent()
		{
			titleLabel = new XRLabel();
			titleLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.6F, 26.6F);
			titleLabel.SizeF = new SizeF(357.4F, 23.08F);
			zg.Controls.Add(titleLabel);
		}
	}
}
