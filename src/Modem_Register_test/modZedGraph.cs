using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using NORVEVO.telemetryStatus.I.data;
using ZedGraph;

namespace Modem_Register_test {
    /// <summary>
    /// A graph of data objects over a time axis: each curve is the buffer of one data object,
    /// placed by its time stamps. With FixedTimeAxis the axis always shows the last
    /// FixedXAxisTimespan seconds; without it the axis fits the data.
    /// </summary>
    public class modZedGraph : ZedGraphControl {
        List<KeyValuePair<ModemDataCore, LineItem>> graphs = new List<KeyValuePair<ModemDataCore, LineItem>>();

        public modZedGraph() {
            // The graph never scrolls; its hidden scroll bars would still blank a corner under Mono.
            Controls.Clear();
        }

        public bool FixedTimeAxis { get; set; }

        public int DefaultFontSize { get; set; } = 12;

        /// <summary>
        /// Seconds of data shown, and fetched from each buffer.
        /// </summary>
        public int FixedXAxisTimespan { get; set; } = 240;

        public void ClearTheGraph() {
            graphs.Clear();
            GraphPane.CurveList.Clear();
        }

        public void AddAGraph( ModemDataCore data, Color color ) {
            LineItem curve = GraphPane.AddCurve( data.Name, new PointPairList(), color, SymbolType.None );
            graphs.Add( new KeyValuePair<ModemDataCore, LineItem>( data, curve ) );
        }

        public void InitGraph() {
            GraphPane.XAxis.Type = AxisType.Date;
            GraphPane.XAxis.Scale.Format = "HH:mm:ss";
            GraphPane.XAxis.Title.Text = "";
            foreach ( FontSpec font in new[] { GraphPane.Title.FontSpec, GraphPane.XAxis.Scale.FontSpec, GraphPane.YAxis.Scale.FontSpec, GraphPane.YAxis.Title.FontSpec, GraphPane.Legend.FontSpec } ) {
                font.Size = DefaultFontSize;
            }
        }

        /// <summary>
        /// Refills every curve from its data object's buffer for the time span.
        /// </summary>
        public void UpdateGraph() {
            TimeSpan span = TimeSpan.FromSeconds( FixedXAxisTimespan );
            foreach ( var graph in graphs ) {
                List<double> times = graph.Key.GetBufferDouble( span, true ) ?? new List<double>();
                List<double> values = graph.Key.GetBufferDouble( span ) ?? new List<double>();
                int count = Math.Min( times.Count, values.Count );
                graph.Value.Points = new PointPairList( times.Take( count ).ToArray(), values.Take( count ).ToArray() );
            }
            GraphPane.XAxis.Scale.MinAuto = !FixedTimeAxis;
            GraphPane.XAxis.Scale.MaxAuto = !FixedTimeAxis;
            if ( FixedTimeAxis ) {
                GraphPane.XAxis.Scale.Max = DateTime.Now.ToOADate();
                GraphPane.XAxis.Scale.Min = ( DateTime.Now - span ).ToOADate();
            }
            Invalidate();
        }
    }
}
