namespace NORVEVO.IxvaNex.Utility
{
    /// <summary>
    /// An item that can be listed by its header text.
    /// </summary>
    public interface IStringable : IHasHeader
    {
    }
}
