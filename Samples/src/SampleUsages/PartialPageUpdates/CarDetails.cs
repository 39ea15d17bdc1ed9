using System.ComponentModel;

namespace Samples.SampleUsages.PartialPageUpdates
{
    #region -- Sample Code --
    /// <summary>
    /// Details for the car the user has selected.
    /// </summary>
    public class CarDetails
    {
        /// <summary>
        /// None of these fields has an initializer: the enums start at their zero value and the
        /// name starts as null.
        /// </summary>
        private string name;
        private UpholsteryType upholstery;
        private SeatsType seats;
        private RadioType radio;
        private StyleType style;
        private TransmissionType transmission;
        private SunroofType sunroof;

        /// <summary>
        /// The name of the car.
        /// </summary>
        [Category("Description")]
        public string Name
        {
            // Category sorts the properties into the Description, Interior and Exterior groups in
            // the grid.
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The upholstery of the car.
        /// </summary>
        [Category("Interior")]
        public UpholsteryType Upholstery
        {
            get { return upholstery; }
            set { upholstery = value; }
        }

        /// <summary>
        /// The seats of the car.
        /// </summary>
        [Category("Interior")]
        public SeatsType Seats
        {
            get { return seats; }
            set { seats = value; }
        }

        /// <summary>
        /// The radio of the car.
        /// </summary>
        [Category("Interior")]
        public RadioType Radio
        {
            get { return radio; }
            set { radio = value; }
        }

        /// <summary>
        /// The style of the car.
        /// </summary>
        [Category("Exterior")]
        public StyleType Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// The transmission of the car.
        /// </summary>
        [Category("Exterior")]
        public TransmissionType Transmission
        {
            get { return transmission; }
            set { transmission = value; }
        }

        /// <summary>
        /// The sunroof of the car.
        /// </summary>
        [Category("Exterior")]
        public SunroofType Sunroof
        {
            get { return sunroof; }
            set { sunroof = value; }
        }
    }
    #endregion
}
