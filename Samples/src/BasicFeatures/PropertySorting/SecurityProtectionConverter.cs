namespace Samples.BasicFeatures.PropertySorting
{
    #region -- Sample Code --
    /// <summary>
    /// The type converter that specifies the selections allowed
    /// for the Computer - Security Protection property.
    /// </summary>
    public class SecurityProtectionConverter : BaseConverter
    {
        /// <summary>
        /// The collection of standard values.
        /// </summary>
        public static readonly string[] SecurityProtections = new string[] { "Avast", "Microsoft", "ESET", "Symantec" };

        /// <summary>
        /// Gets the collection of selections allowed for the property.
        /// </summary>
        /// <returns></returns>
        public override string[] GetValues()
        {
            // Return the standard values.
            return (SecurityProtections);
        }
    }
    #endregion
}
