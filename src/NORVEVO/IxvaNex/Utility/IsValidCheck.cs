/*
 * A single-method contract that lets an object report whether it is valid.
 */
namespace NORVEVO.IxvaNex.Utility
{
    public interface IsValidCheck
    {
        bool IsValid();
    }
}
