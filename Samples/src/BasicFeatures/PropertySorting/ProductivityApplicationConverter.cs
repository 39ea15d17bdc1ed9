namespace Samples.BasicFeatures.PropertySorting
{
    #region -- Sample Code --
    /// <summary>
    /// The type converter that specifies the selections allowed
    /// for the Computer - Productivity Application property.
    /// </summary>
    public class ProductivityApplicationConverter : BaseConverter
    {
        /// <summary>
        /// The collection of standard values.
        /// </summary>
        public static readonly string[] ProductivityApplications = new string[] { "Office Trial", "Office 365 Home Premium", "Office Professional 2013" };

        /// <summary>
        /// Gets the collection of selections allowed for the property.
        /// </summary>
        /// <returns></returns>
        public override string[] GetValues()
        {
            // Return the standard values.
            return (ProductivityApplications);
        }
    }
    #endregion
}
