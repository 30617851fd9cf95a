/*
 * Lists five type identifiers, numbered 0 through 4 in the order they are declared.
 */
namespace NORVEVO.telemetryStatus.I.data
{
    public enum TypeID
    {
        ENUM,
        BOOL,
        NUMB,
        GENE,
        CODE,
    }
}
