/*
 * Adds a read-only, right-aligned text label in column 1 of every item row of the header list. On
 * each UpdateContent the label is enabled from its item's IsValid and shows the item's ToString.
 * The label array is sized before base.SetContent because the base fills it through
 * PlaceAdditionalControlsInRow.
 */
using System.Windows.Forms;
using NORVEVO.IxvaNex.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Modem_Register_test
{
    public class ListPanelHeaderAndStringIndicator : ListPanelHeaders
        {
        Control [] indicators;
        public override void SetContent(IStringDisplayAble [] objektene, HashSet<string> incCatagoryList = null)
            {
            // One slot per item plus one per category, matching the base headers array; heading
            // slots stay null.
            this.indicators = new Label[objektene.Length+(incCatagoryList != null ? incCatagoryList.Count() : 0)];
            base.SetContent(objektene,incCatagoryList);
            return;
            }
        public override void UpdateContent()
            {
            base.UpdateContent();
            this.SetControlArrayEnable(indicators);
            this.SetControlArrayTextValue(indicators);
            }
        protected override void PlaceAdditionalControlsInRow(int rowIndex, IStringDisplayAble objekt,int column=1)
            {
            // Row 0 holds column headers when shown, so the grid row is then the slot index plus
            // one.
            indicators[rowIndex] = CreateAIndicator(objekt);
            this.Controls.Add(indicators[rowIndex], column, this.showColumnHeaders ? rowIndex + 1 : rowIndex);
            toolTip.SetToolTip(indicators[rowIndex], objekt.Description);
            }
       /// <summary>
       /// Tag holds the item so the base enable and text routines can read it; the text stays empty
       /// until the first UpdateContent.
       /// </summary>
       Control CreateAIndicator(IStringable objektet)
            {
            return new Label()
                {
                Text = "",
                Padding=new Padding(3,0,0,0),
                Anchor = AnchorStyles.Left,
                AutoSize=true,
                TextAlign=System.Drawing.ContentAlignment.MiddleRight,
                Tag=objektet
                };
            }
        }
    }
