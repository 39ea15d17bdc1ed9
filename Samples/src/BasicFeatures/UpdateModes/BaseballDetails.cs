/*
 * Holds the nine fielding positions of a baseball lineup for the grid, grouped into infielders and
 * outfielders. Every property setter passes its value through AddUpdateMarker, which rejects empty
 * input and tags the value with a single marker prefix. Values given to the constructor stay
 * untagged. RemoveUpdateMarkers strips the tags from all nine fields, so a tag shows which fields
 * have been set since the last clear.
 */
using System;
using System.ComponentModel;

namespace Samples.BasicFeatures.UpdateModes
{
    [Serializable()]  // Must be Serializable for Target Framework = .NET 2.0.
    public class BaseballDetails
    {
        private string pitcher;
        private string catcher;
        private string firstBaseman;
        private string secondBaseman;
        private string thirdBaseman;
        private string shortstop;
        private string leftFielder;
        private string centerFielder;
        private string rightFielder;
        /// <summary>
        /// The prefix added to each value set through a property; its trailing space separates it
        /// from the name.
        /// </summary>
        private const string UpdateMarker = "[Updated] ";

        private string AddUpdateMarker(string value)
        {
            // Null or empty input throws before any field changes, so the calling setter leaves
            // the old value in place.
            if (string.IsNullOrEmpty(value))
            {
                throw new Exception("Please enter a baseball player.");
            }

            // Removing any existing marker first keeps repeated sets from stacking: setting
            // "[Updated] Smith" again becomes "Smith" and then "[Updated] Smith", never two
            // prefixes.
            value = value.Replace(UpdateMarker, "");
            value = string.Format("{0}{1}", UpdateMarker, value);


            return value;
        }

        /// <summary>
        /// Strips the marker from all nine fields in place; every field must be non-null, because
        /// Replace is called on each one, including values that came from the constructor.
        /// </summary>
        public void RemoveUpdateMarkers()
        {
            pitcher = pitcher.Replace(UpdateMarker, "");
            catcher = catcher.Replace(UpdateMarker, "");
            firstBaseman = firstBaseman.Replace(UpdateMarker, "");
            secondBaseman = secondBaseman.Replace(UpdateMarker, "");
            thirdBaseman = thirdBaseman.Replace(UpdateMarker, "");
            shortstop = shortstop.Replace(UpdateMarker, "");
            leftFielder = leftFielder.Replace(UpdateMarker, "");
            centerFielder = centerFielder.Replace(UpdateMarker, "");
            rightFielder = rightFielder.Replace(UpdateMarker, "");
        }

        /// <summary>
        /// Assigns the fields directly and bypasses AddUpdateMarker, so initial values carry no
        /// marker and are not checked for emptiness.
        /// </summary>
        public BaseballDetails(
            string pitcher,
            string catcher,
            string firstBaseman,
            string secondBaseman,
            string thirdBaseman,
            string shortstop,
            string leftFielder,
            string centerFielder,
            string rightFielder)
        {
            this.pitcher = pitcher;
            this.catcher = catcher;
            this.firstBaseman = firstBaseman;
            this.secondBaseman = secondBaseman;
            this.thirdBaseman = thirdBaseman;
            this.shortstop = shortstop;
            this.leftFielder = leftFielder;
            this.centerFielder = centerFielder;
            this.rightFielder = rightFielder;
        }

        /// <summary>
        /// Category groups the row in the grid; the getter returns the stored value including any
        /// marker, e.g. "[Updated] Jones" after a set.
        /// </summary>
        [Category("Infielders"), Description("The pitcher.")]
        public string Pitcher
        {
            get
            {
                return pitcher;
            }
            set
            {
                pitcher = AddUpdateMarker(value);
            }
        }

        [Category("Infielders"), Description("The catcher.")]
        public string Catcher
        {
            get
            {
                return catcher;
            }
            set
            {
                catcher = AddUpdateMarker(value);
            }
        }

        /// <summary>
        /// DisplayName supplies the spaced label that appears in place of the property name.
        /// </summary>
        [Category("Infielders"), Description("The first baseman."), DisplayName("First baseman")]
        public string FirstBaseman
        {
            get
            {
                return firstBaseman;
            }
            set
            {
                firstBaseman = AddUpdateMarker(value);
            }
        }

        [Category("Infielders"), Description("The second baseman."), DisplayName("Second baseman")]
        public string SecondBaseman
        {
            get
            {
                return secondBaseman;
            }
            set
            {
                secondBaseman = AddUpdateMarker(value);
            }
        }

        [Category("Infielders"), Description("The third baseman."), DisplayName("Third baseman")]
        public string ThirdBaseman
        {
            get
            {
                return thirdBaseman;
            }
            set
            {
                thirdBaseman = AddUpdateMarker(value);
            }
        }

        [Category("Infielders"), Description("The shortstop.")]
        public string Shortstop
        {
            get
            {
                return shortstop;
            }
            set
            {
                shortstop = AddUpdateMarker(value);
            }
        }

        /// <summary>
        /// The three outfielders form the second category; their setters follow the same marking
        /// rule as the infielders.
        /// </summary>
        [Category("Outfielders"), Description("The left fielder."), DisplayName("Left fielder")]
        public string LeftFielder
        {
            get
            {
                return leftFielder;
            }
            set
            {
                leftFielder = AddUpdateMarker(value);
            }
        }

        [Category("Outfielders"), Description("The center fielder."), DisplayName("Center fielder")]
        public string CenterFielder
        {
            get
            {
                return centerFielder;
            }
            set
            {
                centerFielder = AddUpdateMarker(value);
            }
        }

        [Category("Outfielders"), Description("The right fielder."), DisplayName("Right fielder")]
        public string RightFielder
        {
            get
            {
                return rightFielder;
            }
            set
            {
                // Like every setter here, this one stores the marked value, so reading
                // RightFielder after setting "Lee" returns "[Updated] Lee".
                rightFielder = AddUpdateMarker(value);
            }
        }
    }
}
