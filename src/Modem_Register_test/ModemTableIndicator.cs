/*
 * Puts a bold header label and two bar indicators, one for quality and one for signal strength,
 * into a user control and exposes their settings as properties. Each property reads or writes the
 * matching child control created in InitializeComponent, so the constructor must run before any of
 * them is used.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NORVEVO.telemetryStatus.I.data;

namespace Modem_Register_test {
    public partial class ModemTableIndicator : UserControl {
        public ModemTableIndicator() {
            // Creates the label and both indicators. The designer code loads their initial Limits
            // lists from the control's resources.
            InitializeComponent();
        }

        public List<double> QualityTable {
            get {
                return iPhoneWithLimitsQuality.Limits;
            }
            set {
                iPhoneWithLimitsQuality.Limits = value;
            }
        }
        public List<double> SignalStrengthTable {
            get {
                return iPhoneWithLimitsSignal.Limits;
            }
            set {
                iPhoneWithLimitsSignal.Limits = value;
            }
        }


        public string HeaderName {
            get {
                return this.labelHeaderName.Text;
            }
            set {
                this.labelHeaderName.Text = value;
            }
        }

        /// <summary>
        /// The value goes to the quality indicator unchanged. How many bars it lights depends on
        /// that indicator's Limits, which QualityTable sets.
        /// </summary>
        public double ValueQuality {
            set {
                this.iPhoneWithLimitsQuality.Value = value;
            }
            get {
                return iPhoneWithLimitsQuality.Value;
            }
        }
        public double ValueSignalStrength {
            set {
                this.iPhoneWithLimitsSignal.Value = value;
            }
            get {
                return iPhoneWithLimitsSignal.Value;
            }
        }




    }
}
