using System;

namespace Samples.BasicFeatures.PropertySorting
{
    #region -- Sample Code --
    /// <summary>
    /// The type converter that specifies the selections allowed
    /// for the Computer - Memory property.
    /// </summary>
    public class MemoryConverter : BaseConverter
    {
        /// <summary>
        /// The collection of standard values.
        /// </summary>
        public static readonly string[] Memories = new string[] { "4 GB", "8 GB", "12 GB", "16 GB" };

        /// <summary>
        /// Gets the collection of selections allowed for the property.
        /// </summary>
        /// <returns></returns>
        public override string[] GetValues()
        {
            // Return the standard values.
            return (Memories);
        }
    }
    #endregion
}
