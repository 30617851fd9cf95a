/*
 * Shows a modZedGraph chart beside a panel of modemDataAndColorSelector rows, each of which picks
 * one data series and its color. Adding rows does not draw anything by itself. Any row's
 * ValueChanged, and every call to SetupGraph, clears the chart and adds one curve for each row
 * that has data selected. The Y autoscale flag is stored in the chart's YAxis scale, and the
 * checkbox is kept in step with it. SerialisedControl saves and restores both checkboxes and the
 * curve rows as tab-separated text. SetModemDataList should run before a restore so that names can
 * be matched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using ZedGraph;
using NORVEVO.telemetryStatus.I.data;
using NORVEVO.IxvaNex.Utility;

namespace Modem_Register_test {
    public partial class modemDataPlot : UserControl {

        /// <summary>
        /// Passed to the chart as FixedXAxisTimespan on every SetupGraph. The designer's value of
        /// 240 is overwritten the first time SetupGraph runs.
        /// </summary>
        int graphTimeSpan = 300;
        List<modemDataAndColorSelector> selectorListen = new List<modemDataAndColorSelector>();

        /// <summary>
        /// The data list shared with every selector row. It stays null until SetModemDataList is
        /// called.
        /// </summary>
        List<ModemDataCore> modemDataListen;
        Random randomColorNumber;
        public modemDataPlot() {
            InitializeComponent();
            randomColorNumber = new Random();

            modZedGraph1.GraphPane.Border.IsVisible = false;

            modZedGraph1.FixedTimeAxis = true;
            // The checkbox starts unchecked, so this change fires its handler, which sets
            // FixedTimeScale and the chart background.
            checkBoxFixedTimeScale.Checked = true;

            Autoscale = true;
        }

        public void SetModemDataList( List<ModemDataCore> modemDataListen ) {
            this.modemDataListen = modemDataListen;

            // Each control in the flow panel is cast to a selector. In this class, AddCurve is
            // what adds controls to the panel.
            foreach ( modemDataAndColorSelector dataSelector in this.flowLayoutPanel1.Controls ) {
                dataSelector.ModemDataList = modemDataListen;
            }
        }

        /// <summary>
        /// Write-only. Each write rebuilds the whole graph.
        /// </summary>
        public int TimeSpan {
            set {
                graphTimeSpan = value;
                SetupGraph();
            }
        }


        public string SerialisedControl {
            get {
                StringBuilder sb = new StringBuilder();
                // The text holds the fixed-X flag and the autoscale flag, then a label and a Win32
                // color number for each curve, with every field followed by a tab. For example,
                // one red curve gives "True\tFalse\tPressure\t255\t".
                sb.Append( checkBoxFixedTimeScale.Checked.ToString() ).Append( "\t" ).Append( checkBoxAutoscale.Checked.ToString() ).Append( "\t" );
                foreach ( CurveItem ci in modZedGraph1.GraphPane.CurveList ) {
                    sb.Append( ci.Label.Text ).Append( "\t" ).Append( ColorTranslator.ToWin32( ci.Color ).ToString() ).Append( "\t" );
                }
                return sb.ToString();
            }
            set {
                try {
                    char[] delimiterChars = { '\t' };
                    String[] fields = value.Split( delimiterChars );

                    if ( fields[0].ToLower() == "true" ) {
                        checkBoxFixedTimeScale.Checked = true;
                    } else {
                        checkBoxFixedTimeScale.Checked = false;
                    }

                    if ( fields[1].ToLower() == "true" ) {
                        checkBoxAutoscale.Checked = true;
                    } else {
                        checkBoxAutoscale.Checked = false;
                    }


                    int a = 2;
                    // Pairs are read while at least two fields remain. The example splits into
                    // five fields because of the trailing tab, so a=2 reads fields 2 and 3, then
                    // a=4 is greater than 3 and the loop stops.
                    while ( a <= ( fields.Count() - 2 ) ) {
                        String dataName = fields[a++].Trim().ToLower();
                        Color color = ColorTranslator.FromWin32( int.Parse( fields[a++].Trim() ) );


                        // Names are matched ignoring case and outer spaces. A name with several
                        // matches adds a row for each match, and a name with no match is skipped.
                        foreach ( ModemDataCore md in modemDataListen ) {
                            if ( md.Name.Trim().ToLower() == dataName ) {
                                AddCurve( md, color );
                            }
                        }

                    }

                    // The restore only adds selector rows, so their curves appear after this
                    // rebuild.
                    SetupGraph();
                } catch {
                    // A parse failure, too few fields or a null data list ends up here. The rows
                    // added so far are kept and the graph is still rebuilt.
                    SetupGraph();
                }
            }
        }

        public void SetupGraph() {
            modZedGraph1.ClearTheGraph();

            // Setting the checkbox fires its handler, which writes the same flag back through
            // Autoscale.
            checkBoxAutoscale.Checked = this.modZedGraph1.GraphPane.YAxis.Scale.MaxAuto;

            foreach ( modemDataAndColorSelector dataSelector in this.flowLayoutPanel1.Controls ) {
                // Rows left on the inactive entry add no curve.
                if ( dataSelector.SelectedModemData != null ) {
                    this.modZedGraph1.AddAGraph( dataSelector.SelectedModemData, dataSelector.SelectedColor );
                }
            }


            this.modZedGraph1.GraphPane.Legend.IsVisible = false;

            this.modZedGraph1.DefaultFontSize = 12;
            this.modZedGraph1.FixedXAxisTimespan = graphTimeSpan;
            this.modZedGraph1.GraphPane.Title.Text = " ";
            this.modZedGraph1.GraphPane.YAxis.Title.Text = "";

            // The content update runs both before and after InitGraph. AxisChange then recomputes
            // the scales from the final data.
            UpdateGraphContent();

            this.modZedGraph1.InitGraph();
            UpdateGraphContent();
            modZedGraph1.AxisChange();
            this.modZedGraph1.Invalidate();
        }

        public void UpdateGraphContent() {
            modZedGraph1.UpdateGraph();
            // Only when autoscale is on is AxisChange called here. When it is off, the current Y
            // range is left as it is. In both cases the checkbox is brought into line with the
            // flag.
            if ( Autoscale ) {
                if ( !checkBoxAutoscale.Checked ) {
                    EBSUtil.SInvoke( checkBoxAutoscale, () => {
                        checkBoxAutoscale.Checked = true;
                    } );
                }
                modZedGraph1.AxisChange();
            } else {
                if ( checkBoxAutoscale.Checked ) {
                    EBSUtil.SInvoke( checkBoxAutoscale, () => {
                        checkBoxAutoscale.Checked = false;
                    } );
                }
            }
        }

        /// <summary>
        /// Any row's change rebuilds every curve, not only that row's curve.
        /// </summary>
        private void dataAndColor1_ValueChanged( object sender, EventArgs e ) {
            this.SetupGraph();
        }

        private void checkBox1_CheckedChanged( object sender, EventArgs e ) {

        }

        public event EventHandler RemoveClicked;
        /// <summary>
        /// The control does not remove itself. Removing it is up to the handler of RemoveClicked.
        /// </summary>
        private void buttonRemove_Click( object sender, EventArgs e ) {
            if ( RemoveClicked != null ) {
                RemoveClicked( this, new EventArgs() );
            }
        }

        private void checkBoxAutoscale_CheckedChanged( object sender, EventArgs e ) {
            // The Autoscale setter does not write the checkbox, so this does not loop.
            this.Autoscale = checkBoxAutoscale.Checked;
        }

        public bool Autoscale {
            get {
                return this.modZedGraph1.GraphPane.YAxis.Scale.MaxAuto;
            }
            set {
                this.modZedGraph1.GraphPane.YAxis.Scale.MaxAuto = value;
                // Both Y bounds follow one flag, while the getter reads only MaxAuto.
                this.modZedGraph1.GraphPane.YAxis.Scale.MinAuto = value;
                modZedGraph1.AxisChange();
                modZedGraph1.Invalidate();
            }
        }

        public bool FixedTimeScale {
            get {
                return modZedGraph1.FixedTimeAxis;
            }
            set {
                modZedGraph1.FixedTimeAxis = value;
                SetBackgroundBasedOnUpdateType();

            }
        }

        private void flowLayoutPanel1_Paint( object sender, PaintEventArgs e ) {

        }

        /// <summary>
        /// Subscribing after the initial selection means those first assignments do not trigger a
        /// rebuild. The caller must call SetupGraph to draw restored rows.
        /// </summary>
        public void AddCurve( ModemDataCore data = null, Color? farge = null ) {
            modemDataAndColorSelector dataSelector = new modemDataAndColorSelector();
            // Each row is made as wide as the add button so that the rows line up in the flow
            // panel.
            dataSelector.Width = buttonAddCurve.Width;
            dataSelector.ModemDataList = this.modemDataListen;

            if ( data != null ) {
                dataSelector.SelectedModemData = data;
            }
            if ( farge != null ) {
                dataSelector.SelectedColor = farge.Value;
            }

            dataSelector.ValueChanged += new EventHandler( dataAndColor1_ValueChanged );

            this.flowLayoutPanel1.Controls.Add( dataSelector );
        }

        private void buttonAddCurve_Click( object sender, EventArgs e ) {
            // A new row starts on the inactive entry with a random color and draws nothing until
            // data is picked.
            AddCurve( null, EBSUtil.GetRandomColor( randomColorNumber ) );
        }

        private void panel2_Paint( object sender, PaintEventArgs e ) {

        }

        private void checkBoxFixedTimeScale_CheckedChanged( object sender, EventArgs e ) {
            FixedTimeScale = checkBoxFixedTimeScale.Checked;
        }

        private void modZedGraph1_MouseEnter( object sender, EventArgs e ) {

        }

        private void SetBackgroundBasedOnUpdateType() {
            // Sets the chart area fill according to the fixed time axis flag. This runs whenever
            // FixedTimeScale is set.
            if ( this.FixedTimeScale ) {
                modZedGraph1.GraphPane.Chart.Fill.Color = Control.DefaultBackColor;
            } else {
                modZedGraph1.GraphPane.Chart.Fill.Color = SystemColors.Control;
            }
        }


    }
}
