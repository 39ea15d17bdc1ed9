namespace Samples.BasicFeatures.PropertySorting
{
    #region -- Sample Code --
    /// <summary>
    /// The type converter that specifies the selections allowed
    /// for the Computer - Video Card property.
    /// </summary>
    public class VideoCardConverter : BaseConverter
    {
        /// <summary>
        /// The collection of standard values.
        /// </summary>
        public static readonly string[] VideoCards = new string[] { "NVIDIA", "Intel" };

        /// <summary>
        /// Gets the collection of selections allowed for the property.
        /// </summary>
        /// <returns></returns>
        public override string[] GetValues()
        {
            // Return the standard values.
            return (VideoCards);
        }
    }
    #endregion
}
