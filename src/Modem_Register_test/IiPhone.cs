/*
 * Declares a one-member contract for setting up a control.
 */
namespace Modem_Register_test
{
    interface IiPhone
    {
        void SetupControl();
    }

   
}
