/*
 * Checks the plot panel of the connected form on the UI thread, reaching private fields and
 * methods by reflection. Plots lists the panel's plots in reverse Controls order, so Plots[0] is
 * the first plot added. The first test builds plots, lets data arrive, disconnects and reconnects.
 * It then checks that heights, colours and curves come back from the saved layout. The second test
 * checks the shared time span against each plot's fixed-scale checkbox.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NORVEVO.telemetryStatus.I;
using NORVEVO.telemetryStatus.I.data;
using Xunit;
using Settings = NORVEVO.telemetryStatus.Properties.Settings;

namespace Modem_Register_test.Tests
{
    public class PlotTests : IClassFixture<ConnectedForm>
    {
        readonly ConnectedForm app;
        public PlotTests(ConnectedForm app) { this.app = app; }

        plotSplitTablePanel Panel => app.Get<plotSplitTablePanel>("plotPanel");
        /// <summary>
        /// Reversing Controls puts the plots in the order they were added, as the asserts on
        /// Plots[0] and Plots[1] rely on.
        /// </summary>
        modemDataPlot[] Plots => Panel.Controls.OfType<modemDataPlot>().Reverse().ToArray();
        static modZedGraph Graph(modemDataPlot plot) => Ui.Get<modZedGraph>(plot, "modZedGraph1");

        [Fact]
        public void PlotsDrawTheModemsDataAndComeBackAfterReconnecting()
        {
            Ui.Run(() =>
            {
                app.Show("tabPage5");
                // A new selector with nothing chosen has no selected data.
                Assert.Null(new modemDataAndColorSelector().SelectedModemData);
                // Emptying the saved layout lets the plot count start from this test's own
                // additions.
                Panel.SerialisedControl = "";
                ModemDataCore gain = app.Modem.AllData.Single(d => d.Name == "Topside gain");
                ModemDataCore quality = app.Modem.AllData.Single(d => d.Name == "Downhole quality");
                // Adds a plot with two curves, red and blue, 250 pixels high, through the form's
                // private method.
                app.Call("AddAPlott", new[] { gain, quality }, new Color?[] { Color.Red, Color.Blue }, 250);
                // The button adds a second, empty plot, which is expected at the height of 300.
                app.Click("buttonAddPlot_Click");
                Assert.Equal(2, Plots.Length);
                Assert.Equal(300, Plots[1].Height);
                // Pumping 2.5 s lets enough modem ticks arrive for at least three points.
                Ui.Pump(2500);
                var curves = Graph(Plots[0]).GraphPane.CurveList;
                Assert.Equal(new[] { "Topside gain", "Downhole quality" }, curves.Select(c => c.Label.Text));
                Assert.True(curves[0].Points.Count >= 3);
                // The range the simulated gain is expected to lie in.
                Assert.InRange(curves[0].Points[curves[0].Points.Count - 1].Y, 30, 34);
                // Point X values are OLE automation dates; the first point must fall within the
                // last 15 seconds.
                Assert.InRange(DateTime.FromOADate(curves[1].Points[0].X), DateTime.Now.AddSeconds(-15), DateTime.Now);

                app.Click("buttonDissconnect2_Click");
                // Disconnecting writes the layout to settings: height, two flags, curve name and
                // Win32 colour, separated by tabs.
                Assert.StartsWith("250\tTrue\tTrue\tTopside gain\t" + ColorTranslator.ToWin32(Color.Red), Settings.Default.PlotSerialised);
                app.Connect();
                // Reconnecting rebuilds both plots from the saved layout with their heights 250
                // and 300.
                Assert.Equal(new[] { 250, 300 }, Plots.Select(p => p.Height));
                Assert.Equal(Color.Blue, Graph(Plots[0]).GraphPane.CurveList[1].Color);
                // Same shows the restored curve uses the data object of the new connection rather
                // than one kept from before.
                Assert.Same(app.Modem.AllData.Single(d => d.Name == "Downhole quality"), Panel.AvailableCurves.Single(d => d.Name == "Downhole quality"));
                Assert.Empty(Graph(Plots[1]).GraphPane.CurveList);
            });
        }

        [Fact]
        public void TimeSpanSetsTheAxisOfEveryPlotUnlessItFitsTheData()
        {
            Ui.Run(() =>
            {
                app.Show("tabPage5");
                app.Call("AddAPlott", new[] { app.Modem.AllData.Single(d => d.Name == "Topside gain") }, null, 200);
                // Choosing 1 minute is expected to fix the X axis of every plot to 60 seconds.
                app.Get<ComboBox>("comboBoxGraphTimespans").SelectedItem = "1 minute";
                Ui.Pump(700);
                foreach (modemDataPlot plot in Plots)
                {
                    var axis = Graph(plot).GraphPane.XAxis.Scale;
                    Assert.Equal(60, Graph(plot).FixedXAxisTimespan);
                    // OLE dates count days, so the span times 86400 gives seconds; the 0 asks for
                    // equality when rounded to whole seconds.
                    Assert.Equal(60.0, (axis.Max - axis.Min) * 86400, 0);
                }
                app.Get<CheckBox>("checkBoxAverage").Checked = true;
                Assert.True(GlobalVariables.PlottUseAverage);
                // Unchecked again so later tests start with averaging off.
                app.Get<CheckBox>("checkBoxAverage").Checked = false;

                var last = Plots.Last();
                // Only the last plot leaves the fixed time scale, which should return its axis to
                // fitting the data.
                Ui.Get<CheckBox>(last, "checkBoxFixedTimeScale").Checked = false;
                Ui.Pump(700);
                Assert.True(Graph(last).GraphPane.XAxis.Scale.MinAuto);
                // An autoscaled axis must not run more than a second past the present.
                Assert.True(Graph(last).GraphPane.XAxis.Scale.Max < DateTime.Now.AddSeconds(1).ToOADate());
            });
        }
    }
}
