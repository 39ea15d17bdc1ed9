namespace Samples.BasicFeatures.PropertySorting
{
    #region -- Sample Code --
    /// <summary>
    /// The type converter that specifies the selections allowed
    /// for the Computer - Operating System property.
    /// </summary>
    public class OperatingSystemConverter : BaseConverter
    {
        /// <summary>
        /// The collection of standard values.
        /// </summary>
        public static readonly string[] OperatingSystems = new string[] { "Windows 7", "Windows 7 Pro", "Windows 8", "Windows 8.1" };

        /// <summary>
        /// Gets the collection of selections allowed for the property.
        /// </summary>
        /// <returns></returns>
        public override string[] GetValues()
        {
            // Return the standard values.
            return (OperatingSystems);
        }
    }
    #endregion
}
