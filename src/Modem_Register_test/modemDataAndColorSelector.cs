/*
 * Pairs a drop-down list of data names with a color button, and raises ValueChanged when the
 * selection changes or a different color is picked. Item 0 of the combo box is the inactive "-"
 * entry, so combo item i+1 stands for modemDataList[i]. The ModemDataList setter and both
 * SelectedModemData accessors rely on this offset. Setting ModemDataList rebuilds the items and
 * reselects the earlier name if it is still present.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NORVEVO.telemetryStatus.I.data;

namespace Modem_Register_test {
    public partial class modemDataAndColorSelector : UserControl {
        public modemDataAndColorSelector() {
            InitializeComponent();
        }

        private void buttonColor_Click(object sender, EventArgs e) {
            // The old color is kept so that confirming the same color in the dialog does not raise
            // ValueChanged.
            Color originalColor = ( (Button)sender ).BackColor;
            ColorDialog cpick = new ColorDialog();
            if ( cpick.ShowDialog() == DialogResult.OK ) {
                ( (Button)sender ).BackColor = cpick.Color;
                if ( ( (Button)sender ).BackColor != originalColor ) {
                    SendValueChanged();
                }
            }
        }

        public System.Drawing.Color SelectedColor {
            get {
                return this.buttonColor.BackColor;
            }
            set {
                this.buttonColor.BackColor = value;
            }
        }


        List<ModemDataCore> modemDataList;
        public List<ModemDataCore> ModemDataList {
            get {
                return this.modemDataList;
            }
            set {
                // The current name is saved before the items are cleared. For example, if "Temp"
                // is still at list index 2, it is reselected as combo index 3.
                String previousOption = comboBoxModemData.Text;


                modemDataList = value;

                comboBoxModemData.Items.Clear();
                comboBoxModemData.Items.Add( inactiveText );
                // A rebuild can raise ValueChanged through SelectedIndexChanged, once when it
                // resets to the inactive entry and again if the earlier name is found.
                comboBoxModemData.SelectedIndex = 0;


                int index = 0;
                if ( modemDataList != null ) {
                    foreach ( ModemDataCore md in modemDataList ) {
                        comboBoxModemData.Items.Add( md.Name );


                        // If several entries share the earlier name, the last one wins, because
                        // each match overwrites the selection.
                        if ( md.Name == previousOption ) {
                            try { comboBoxModemData.SelectedIndex = index + 1; } catch { }
                        }


                        index++;
                    }
                }

            }
        }

        public ModemDataCore SelectedModemData {
            get {
                // Returns null for the inactive entry or no selection (before ModemDataList is
                // set); otherwise maps the combo box index back to the list by subtracting 1.
                if ( comboBoxModemData.SelectedIndex <= 0 ) {
                    return null;
                } else {
                    return modemDataList[comboBoxModemData.SelectedIndex - 1];
                }

            }
            set {

                // A value that is not in the list, including null, selects the inactive entry. So
                // does a null list.
                bool found = false;
                if ( modemDataList != null ) {
                    for ( int i = 0; i < modemDataList.Count; i++ ) {
                        if ( modemDataList[i] == value ) {
                            comboBoxModemData.SelectedIndex = i + 1;
                            found = true;
                            break;
                        }
                    }
                }

                if ( !found ) {
                    comboBoxModemData.SelectedIndex = 0;
                }

            }
        }

        private void comboBoxModemData_SelectedIndexChanged( object sender, EventArgs e ) {
            SendValueChanged();
        }

        /// <summary>
        /// Called on every change of the selected index, and after a color pick that differs from
        /// the old color.
        /// </summary>
        private void SendValueChanged() {
            EventArgs e = new EventArgs();
            if ( ValueChanged != null ) {
                ValueChanged( this, e );
            }
        }
        public event EventHandler ValueChanged;



        /// <summary>
        /// Text of item 0. The SelectedModemData getter treats that index as "no data".
        /// </summary>
        const string inactiveText = "-";
    }
}
