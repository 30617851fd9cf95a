/*
 * Adds per-bar colour lists to the threshold display. Each list replaces the single active or
 * inactive colour only when it holds exactly one colour per bar; otherwise the base colours stay.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace Modem_Register_test
{
    public class iPhoneWithLimitsAndBarColor : iPhoneWithLimits
    {
        List<Color> inactiveBgColors = new List<Color>();
        List<Color> activeBgColors = new List<Color>();
        public iPhoneWithLimitsAndBarColor():base()
        {}
        public List<Color> InactiveBgColors
        {
            set { inactiveBgColors = value; }
            get { return inactiveBgColors; }
        }
        public List<Color> ActiveBgColors
        {
            set { activeBgColors = value; }
            get { return activeBgColors; }
        }

        protected override void SetInitialColor()
        {
            base.SetInitialColor();
            // With the wrong count the list is ignored and the base inactive colour remains.
            if (inactiveBgColors.Count == this.NumbBars)
            {
                for (int i = 0; i < this.NumbBars; i++)
                {
                    barPanels[i].BackColor = inactiveBgColors[i];
                }
            }
        }
        protected override void UpdateBarValues()
        {
            base.UpdateBarValues();
            // The base pass sets the enabled state and the fallback colours first. This pass then
            // overrides the back colours only when the control is enabled and both lists match the
            // bar count, so disabled bars keep DisabledBackColor.
            if (this.Enabled == true && inactiveBgColors.Count == this.NumbBars && activeBgColors.Count == this.NumbBars)
            {
                for (int i = 0; i < barPanels.Count; i++)
                {

                    if (i < NumberSelectedBars)
                    {
                        barPanels[i].BackColor = activeBgColors[i];
                    }
                    else
                    {
                        barPanels[i].BackColor = inactiveBgColors[i];
                    }

                }
            }
        }
    }
}
