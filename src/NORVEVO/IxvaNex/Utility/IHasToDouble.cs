namespace NORVEVO.IxvaNex.Utility
{
    /// <summary>
    /// Lets values be written to numeric log columns.
    /// </summary>
    public interface IHasToDouble
    {
        /// <summary>
        /// A ToDouble() like function
        /// 
        /// </summary>
        /// <returns></returns>
        double ToDouble();
    }
}
