using System.ComponentModel;

namespace Samples.ClientSideFeatures.SelectionChange
{
    #region -- Sample Code --
    /// <summary>
    /// The data object to display the objects in.
    /// </summary>
    public class WeatherDetails
    {
        #region - Images & Forecast -
        // Managed data objects of this class.
        private string monday;
        /// <summary>
        /// Each day holds an image path such as "./Images/Small/Sunny.png". WeatherConverter
        /// supplies the choices, and the page reduces the path to a name for display.
        /// </summary>
        private string tuesday;
        private string wednesday;
        private string thursday;
        private string friday;
        private string saturday;
        private string sunday;

        /// <summary>
        /// Monday's weather condition.
        /// </summary>
        [Category("Forecast"), TypeConverter(typeof(WeatherConverter)), Description("Monday's weather.")]
        public string Monday
        {
            // All seven days share the Forecast category and the same converter, so they offer
            // identical choices.
            get { return monday; }
            set { monday = value; }
        }

        /// <summary>
        /// Tuesday's weather condition.
        /// </summary>
        [Category("Forecast"), TypeConverter(typeof(WeatherConverter)), Description("Tuesday's weather.")]
        public string Tuesday
        {
            get { return tuesday; }
            set { tuesday = value; }
        }

        /// <summary>
        /// Wednesday's weather condition.
        /// </summary>
        [Category("Forecast"), TypeConverter(typeof(WeatherConverter)), Description("Wednesday's weather.")]
        public string Wednesday
        {
            get { return wednesday; }
            set { wednesday = value; }
        }

        /// <summary>
        /// Thursday's weather condition.
        /// </summary>
        [Category("Forecast"), TypeConverter(typeof(WeatherConverter)), Description("Thursday's weather.")]
        public string Thursday
        {
            get { return thursday; }
            set { thursday = value; }
        }

        /// <summary>
        /// Friday's weather condition.
        /// </summary>
        [Category("Forecast"), TypeConverter(typeof(WeatherConverter)), Description("Friday's weather.")]
        public string Friday
        {
            get { return friday; }
            set { friday = value; }
        }

        /// <summary>
        /// Saturday's weather condition.
        /// </summary>
        [Category("Forecast"), TypeConverter(typeof(WeatherConverter)), Description("Saturday's weather.")]
        public string Saturday
        {
            get { return saturday; }
            set { saturday = value; }
        }

        /// <summary>
        /// Sunday's weather condition.
        /// </summary>
        [Category("Forecast"), TypeConverter(typeof(WeatherConverter)), Description("Sunday's weather.")]
        public string Sunday
        {
            get { return sunday; }
            set { sunday = value; }
        }
        #endregion
    }
    #endregion
}
