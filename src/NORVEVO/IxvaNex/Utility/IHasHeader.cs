/*
 * Exposes a read-only Header string, which IAsciiLogFile accepts as column headers.
 */
namespace NORVEVO.IxvaNex.Utility
{
    public interface IHasHeader
    {
        string Header { get; }
    }
}
