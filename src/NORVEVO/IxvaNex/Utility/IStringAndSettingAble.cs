/*
 * Extends IStringDisplayAble with members that take a WinForms Control, so a setting can be edited
 * through a control. It can then be checked, compared, applied or zeroed.
 */
using System;
using System.Windows.Forms;

namespace NORVEVO.IxvaNex.Utility
{
    public interface IStringAndSettingAble : IStringDisplayAble
    {
        Control GetSettingControl();

        string GetSettingControlTooltip();

        bool SetSettingValue(Control settingControl);

        bool CheckIfSettingValueUnChanged(Control settingControl);

        string AnythingWrongWithSettingValue(Control settingControl);

        string setPointToString();

        bool IsWriteable();

        bool ZeroSetting(object Object = null);
    }
}
