/*
 * Names the two directions of a self-test command: Write (0) and Read (1).
 */
namespace NORVEVO.telemetryStatus.I
{
    public enum SelftestCommandDirection
    {
        Write,
        Read,
    }
}
