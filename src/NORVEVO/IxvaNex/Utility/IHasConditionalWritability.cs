/*
 * Reports at call time whether writing is allowed, plus a visibility flag.
 */
namespace NORVEVO.IxvaNex.Utility
{
    public interface IHasConditionalWritability
    {
        bool IsCurrentlyWritable();

        bool IsConditionalyVisible { get; }        
    }
}
