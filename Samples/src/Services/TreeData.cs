/*
 * Holds a list of strings and a flag, exposed through plain get/set properties with no checks.
 */
using System.Collections.Generic;

namespace Samples.Services
{
    public class TreeData
    {
        /// <summary>
        /// Stays null until Items is assigned.
        /// </summary>
        List<string> items;
        bool children;
        public List<string> Items
        {
            get { return items; }
            set {items = value; }
        }
        public bool Children
        {
            get { return children; }
            set { children = value; }
        }
    }
}
