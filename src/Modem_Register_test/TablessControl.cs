using System.Drawing;
using System.Windows.Forms;

namespace Modem_Register_test
{
    /// <summary>
    /// A TabControl whose tab headers can be hidden, so the program switches pages itself.
    /// </summary>
    public class TablessControl : TabControl
    {
        private bool showTabs = true;

        /// <summary>
        /// False lets the pages fill the whole control, over the headers.
        /// </summary>
        public bool ShowTabs
        {
            get { return showTabs; }
            set
            {
                showTabs = value;
                PerformLayout();
            }
        }

        public override Rectangle DisplayRectangle
        {
            get { return showTabs ? base.DisplayRectangle : ClientRectangle; }
        }
    }
}
