using NORVEVO.IxvaNex;
using NORVEVO.telemetryStatus.I;
using NORVEVO.telemetryStatus.I.data;
using NORVEVO.telemetryStatus.I.reg;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using ZedGraph;

namespace Modem_Register_test
{
	public partial class Form1 : Form
	{
		private void UpdateDownholeGainLabel()
		{
			// Shows "255" when there is no modem or no downhole gain value yet; the topside gain
			// label uses the same fallback.
			this.labelDownholeGainValue.Text = this.modem?.GainDH?.ToDouble().ToString() ?? "255";
		}

		private void UpdateTopsideGainLabel()
		{
			this.labelTopsideGainValue.Text = this.modem?.GainTS?.ToDouble().ToString() ?? "255";
		}

		private void UpdateDownholeQualityLabel()
		{
			// Quality labels show "N/A" when the modem or value is null, unlike the gain labels.
			this.labelDownholeQualityValue.Text = this.modem?.QualityDH?.ToDouble().ToString() ?? "N/A";
		}

		private void UpdateTopsideQualityLabel()
		{
			this.labelTopsideQualityVal.Text = this.modem?.QualityTS?.ToDouble().ToString() ?? "N/A";
		}
	}
}
