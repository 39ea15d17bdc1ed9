/*
 * Holds the computer choices that the PropertySorting page shows in its WebPropertyGrid next to a
 * MailAddress. Each string property carries a Category of "Hardware" or "Software" and a
 * TypeConverter derived from BaseConverter, whose GetStandardValues hands the grid that
 * converter's fixed array and reports the list as exclusive. The page creates a fresh instance on
 * each request and binds it through SelectedObjects. Page_LoadComplete then reads each property
 * back to build the HTML output.
 */
using System;
using System.ComponentModel;

namespace Samples.BasicFeatures.PropertySorting
{
    #region -- Sample Code --
    /// <summary>
    /// Additional information the user must specify for their application.
    /// </summary>
    public class ComputerDetails
    {
        /// <summary>
        /// Every field starts null, so until a value is set, the page output shows nothing after
        /// that property's label.
        /// </summary>
        private string hardDrive;
        private string memory;
        private string opticalDrive;
        private string processor;
        private string videoCard;
        private string operatingSystem;
        private string productivityApplication;
        private string securityProtection;

        /// <summary>
        /// The hard drive.
        /// </summary>
        [Category("Hardware"), DisplayName("Hard Drive"), Description("The hard drive.")]
        [TypeConverter(typeof(HardDriveConverter))]
        public string HardDrive
        {
            // The setter stores any string without checking it against
            // HardDriveConverter.HardDrives. Limiting the choices is left to the converter's list
            // in the grid.
            get { return hardDrive; }
            set { hardDrive = value; }
        }

        /// <summary>
        /// The memory size.
        /// </summary>
        [Category("Hardware"), Description("The memory size.")]
        [TypeConverter(typeof(MemoryConverter))]
        public string Memory
        {
            // Memory has no DisplayName attribute, so its descriptor uses the property name as the
            // label, unlike the spaced names of its neighbours.
            get { return memory; }
            set { memory = value; }
        }

        /// <summary>
        /// The optical drive.
        /// </summary>
        [Category("Hardware"), DisplayName("Optical Drive"), Description("The optical drive.")]
        [TypeConverter(typeof(OpticalDriveConverter))]
        public string OpticalDrive
        {
            get { return opticalDrive; }
            set { opticalDrive = value; }
        }

        /// <summary>
        /// The main processor.
        /// </summary>
        [Category("Hardware"), Description("The main processor.")]
        [TypeConverter(typeof(ProcessorConverter))]
        public string Processor
        {
            get { return processor; }
            set { processor = value; }
        }

        /// <summary>
        /// The video card.
        /// </summary>
        [Category("Hardware"), DisplayName("Video Card"), Description("The video card.")]
        [TypeConverter(typeof(VideoCardConverter))]
        public string VideoCard
        {
            get { return videoCard; }
            set { videoCard = value; }
        }

        /// <summary>
        /// The operating system.
        /// </summary>
        [Category("Software"), DisplayName("Operating System"), Description("The operating system.")]
        [TypeConverter(typeof(OperatingSystemConverter))]
        public string OperatingSystem
        {
            // Category "Software" puts this property and the next two in their own group, apart
            // from the five "Hardware" properties above.
            get { return operatingSystem; }
            set { operatingSystem = value; }
        }

        /// <summary>
        /// The productivity application.
        /// </summary>
        [Category("Software"), DisplayName("Productivity Application"), Description("The productivity application.")]
        [TypeConverter(typeof(ProductivityApplicationConverter))] 
        public string ProductivityApplication
        {
            get { return productivityApplication; }
            set { productivityApplication = value; }
        }

        /// <summary>
        /// The security protection.
        /// </summary>
        [Category("Software"), DisplayName("Security Protection"), Description("The security protection.")]
        [TypeConverter(typeof(SecurityProtectionConverter))]
        public string SecurityProtection
        {
            get { return securityProtection; }
            set { securityProtection = value; }
        }
    }
    #endregion
}
