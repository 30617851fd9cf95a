namespace NORVEVO.IxvaNex.Utility
{
    /// <summary>
    /// Lets values be written to text log columns.
    /// </summary>
    public interface IHasToString
    {
        /// <summary>
        /// A ToString() like function
        /// 
        /// </summary>
        /// <returns></returns>
        string ToString();
    }
}
