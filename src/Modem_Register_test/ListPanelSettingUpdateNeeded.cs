/*
 * Declares the handler signature for events carrying a sender and
 * ListPanelSettingUpdeateNeededArgs.
 */
namespace Modem_Register_test
{
    public delegate void ListPanelSettingUpdateNeedChangedHandler(object sender, ListPanelSettingUpdeateNeededArgs e);
}
