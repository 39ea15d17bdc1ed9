using System;
using System.Linq;
using System.ComponentModel;
using Norsarex.WebPropertyGrid;

namespace Samples.BasicFeatures.DropdownKeyValuePairs
{
    #region -- Sample Code --
    /// <summary>
    /// The converter class to support the "Product" selection list.
    /// </summary>
    public class ProductConverter : KeyValueConverter
    {
        // Initialize the constant values.
        internal const string Name = "Product";
        /// <summary>
        /// Type is only the label shown in the page's table header and does not select the
        /// converter.
        /// </summary>
        internal const string Type = "KeyValueConverter";
        internal const string Description = "The name of the product.";
        /// <summary>
        /// Each entry is "[key]text", and the first entry, with an empty key, is the placeholder.
        /// The page splits at the first ']', so keys must not contain one.
        /// </summary>
        internal static readonly string[] Values = { "[](choose from list below)", "[P101]Camcorder", "[P102]Cell phone", "[P103]Digital camera", "[P104]Ear buds", "[P105]Laptop", "[P106]MP3 player", "[P107]Tablet", "[P108]Television", "[P109]Watch" };

        /// <summary>
        /// Gets the collection of selections allowed for the property.
        /// </summary>
        /// <returns></returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Return the standard values.
            return new StandardValuesCollection(Values);
        }
    }

    /// <summary>
    /// The converter class to support the "Color" selection list.
    /// </summary>
    public class ColorConverter : ColorValueConverter
    {
        // Initialize the constant values.
        internal const string Name = "Color";
        internal const string Type = "ColorValueConverter";
        internal const string Description = "The color of the product.";
        /// <summary>
        /// Here the keys are hex colour codes, e.g. "[#21C7EF]Blue" has key "#21C7EF".
        /// </summary>
        internal static readonly string[] Values = { "[](choose from list below)", "[#21C7EF]Blue", "[#6BCFA5]Green", "[#DEDB5A]Yellow", "[#FF8284]Pink", "[#DEA6DE]Purple", "[#CECBCE]Silver", "[#8C868C]Charcoal" };

        /// <summary>
        /// Gets the collection of selections allowed for the property.
        /// </summary>
        /// <returns></returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Return the standard values.
            return new StandardValuesCollection(Values);
        }
    }

    /// <summary>
    /// The converter class to support the "Payment Method" selection list.
    /// </summary>
    public class PaymentMethodConverter : KeyValueConverter
    {
        // Initialize the constant values.
        internal const string Name = "Payment method";
        internal const string Type = "KeyValueConverter";
        internal const string Description = "How you will be paying for the product.";
        /// <summary>
        /// Key prefixes differ per list (P, PM, PT), so codes stay distinct across properties.
        /// </summary>
        internal static readonly string[] Values = { "[](choose from list below)", "[PM101]American Express", "[PM102]Diners Club", "[PM103]Discover", "[PM104]MasterCard", "[PM105]Visa", "[PM106]Bank check", "[PM107]Gift card" };

        /// <summary>
        /// Gets the collection of selections allowed for the property.
        /// </summary>
        /// <returns></returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Return the standard values.
            return new StandardValuesCollection(Values);
        }
    }

    /// <summary>
    /// The converter class to support the "Package Type" selection list.
    /// </summary>
    public class PackageTypeConverter : KeyValueConverter
    {
        // Initialize the constant values.
        internal const string Name = "Package type";
        internal const string Type = "KeyValueConverter";
        internal const string Description = "How the product should be packaged.";
        internal static readonly string[] Values = { "[](choose from list below)", "[PT101]Regular", "[PT102]Gift wrap" };

        /// <summary>
        /// Gets the collection of selections allowed for the property.
        /// </summary>
        /// <returns></returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Return the standard values.
            return new StandardValuesCollection(Values);
        }
    }

    /// <summary>
    /// The converter class to support the "Delivery Method" selection list.
    /// </summary>
    public class DeliveryMethodConverter : ImageValueConverter
    {
        // Initialize the constant values.
        internal const string Name = "Delivery method";
        internal const string Type = "ImageValueConverter";
        internal const string Description = "How the product should be delivered.";
        /// <summary>
        /// Here the keys are image paths relative to the page, e.g. "./Images/Free.png".
        /// </summary>
        internal static readonly string[] Values = { "[](choose from list below)", "[./Images/Expedited.png]Expedited", "[./Images/Standard.png]Standard", "[./Images/Free.png]Free" };

        /// <summary>
        /// Gets the collection of selections allowed for the property.
        /// </summary>
        /// <returns></returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Return the standard values.
            return new StandardValuesCollection(Values);
        }
    }
    #endregion
}
