/*
 * Declares a parameterless void handler, so subscribers receive neither sender nor arguments.
 */
namespace Modem_Register_test
{
    public delegate void ListPanelZeroButtonClickedHandler();
}
