/*
 * Exposes a two-level category, major and minor, as read-only strings.
 */
namespace NORVEVO.IxvaNex.Utility
{
    public interface IHasCatagory
    {
        string CatagoryMajor{get;}
        string CatagoryMinor{get;}
    }
}
