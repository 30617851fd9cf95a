/*
 * Carries the needsUpdate flag that ListPanelHeaderAndSetting passes with UpdateNeeded; the value
 * is fixed at construction.
 */
using System;

namespace Modem_Register_test
    {
    public class ListPanelSettingUpdeateNeededArgs:EventArgs
        {
        private Boolean needsUpdate;
        public Boolean NeedsUpdate
            {
            get
                {
                return needsUpdate;
                }
            }
        public ListPanelSettingUpdeateNeededArgs(bool needsUpdate)
            {
            this.needsUpdate = needsUpdate;
            }
        }
    }
