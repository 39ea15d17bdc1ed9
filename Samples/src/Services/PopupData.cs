using System.Collections.Generic;

namespace Samples.Services
{
    /// <summary>
    /// Stores popup items and next data.
    /// </summary>
    public class PopupData
    {
        /// <summary>
        /// Popup items.
        /// </summary>
        private List<string> items;
        /// <summary>
        /// Next parameter.
        /// </summary>
        private string next;

        /// <summary>
        /// Gets or sets data for the popup items.
        /// </summary>
        public List<string> Items
        {
            // Returns the list itself, so callers that change it change this object's data.
            get
            {
                return items;
            }
            // Keeps the reference it is given; null is stored as is.
            set
            {
                items = value;
            }
        }

        /// <summary>
        /// Gets or sets the new next parameter.
        /// </summary>
        public string Next
        {
            // May be null when the caller never set it.
            get
            {
                return next;
            }
            set
            {
                next = value;
            }
        }
    }
}
