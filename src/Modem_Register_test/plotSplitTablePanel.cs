using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NORVEVO.IxvaNex.Utility;
using NORVEVO.telemetryStatus.I.data;

namespace Modem_Register_test {
    /// <summary>
    /// A scrolling column of plots, each a modemDataPlot, that all offer the same curves and show
    /// the same time span.
    /// </summary>
    public class plotSplitTablePanel : Panel {
        ModemDataCore[] availableCurves = new ModemDataCore[0];
        int plotTimeSpan = 300;

        public plotSplitTablePanel() {
            AutoScroll = true;
        }

        IEnumerable<modemDataPlot> Plots => Controls.OfType<modemDataPlot>();

        public ModemDataCore[] AvailableCurves {
            get { return availableCurves; }
            set {
                availableCurves = value;
                foreach ( modemDataPlot plot in Plots ) {
                    plot.SetModemDataList( new List<ModemDataCore>( value ) );
                }
            }
        }

        /// <summary>
        /// Seconds shown by every plot. Each set redraws the plots, also with the same value.
        /// </summary>
        public int PlotTimeSpan {
            get { return plotTimeSpan; }
            set {
                plotTimeSpan = value;
                foreach ( modemDataPlot plot in Plots ) {
                    plot.TimeSpan = value;
                }
            }
        }

        /// <summary>
        /// One line per plot, top to bottom: its height, a tab, then the plot's own layout.
        /// </summary>
        public string SerialisedControl {
            get {
                return string.Join( "\n", Plots.Reverse().Select( plot => plot.Height + "\t" + plot.SerialisedControl ) );
            }
            set {
                foreach ( modemDataPlot plot in Plots.ToList() ) {
                    RemovePlot( plot, EventArgs.Empty );
                }
                foreach ( string line in ( value ?? "" ).Split( new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries ) ) {
                    string[] heightAndLayout = line.Split( new[] { '\t' }, 2 );
                    AddAPlott( null, null, int.Parse( heightAndLayout[0] ) ).SerialisedControl = heightAndLayout[1];
                }
            }
        }

        /// <summary>
        /// Redraws every plot from its curves' buffers, on the panel's thread.
        /// </summary>
        public void UpdatePlotContent() {
            EBSUtil.BInvoke( this, () => {
                foreach ( modemDataPlot plot in Plots ) {
                    plot.UpdateGraphContent();
                }
            } );
        }

        /// <summary>
        /// Adds a plot below the others with a curve for each given data object, in the colour of
        /// the same index when one is given.
        /// </summary>
        public modemDataPlot AddAPlott( ModemDataCore[] datas, Color?[] fargene, int height ) {
            modemDataPlot plot = new modemDataPlot();
            plot.Height = height;
            plot.Dock = DockStyle.Top;
            plot.SetModemDataList( new List<ModemDataCore>( availableCurves ) );
            for ( int i = 0; i < ( datas?.Length ?? 0 ); i++ ) {
                plot.AddCurve( datas[i], fargene != null && i < fargene.Length ? fargene[i] : null );
            }
            plot.RemoveClicked += RemovePlot;
            Controls.Add( plot );
            Controls.SetChildIndex( plot, 0 );
            plot.TimeSpan = plotTimeSpan;
            return plot;
        }

        void RemovePlot( object sender, EventArgs e ) {
            Controls.Remove( (Control)sender );
            ( (Control)sender ).Dispose();
        }
    }
}
