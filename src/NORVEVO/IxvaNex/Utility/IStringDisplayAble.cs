/*
 * Combines string conversion, a header, a validity check and IStringable with a read-only
 * Description.
 */
namespace NORVEVO.IxvaNex.Utility
{
    public interface IStringDisplayAble : IStringable, IHasToString, IHasHeader, IsValidCheck
    {
        string Description { get; }
    }
}
