/*
 * Holds five order fields as plain strings for a property grid to show and edit. Attributes on
 * each property give its category, display name, description and TypeConverter. The grid reads
 * these through the component model, not through code here. The class only stores what the grid
 * sets.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;

namespace Samples.BasicFeatures.DropdownKeyValuePairs
{
	/// <summary>
	/// class to hold string properties
	/// </summary>
	public class DropdownDetails {
        /// <summary>
        /// Every property passes this constant as its category, so all five appear under one group,
        /// and renaming the group is a one-line change.
        /// </summary>
        private const String Group = "Order details";
        /// <summary>
        /// Fields start as empty strings rather than null, so a fresh object reads as blank text.
        /// </summary>
        private String product = "";
        private String color = "";
        private String paymentMethod = "";
        private String packageType = "";
        private String deliveryMethod = "";

        [Category(Group)]
        [DisplayName("Product")]
        [Description("The name of the product.")]
        [TypeConverter(typeof(ProductConverter))]
        public String Product {
            get { return this.product; }
            set { this.product = value; }
        }

        [Category(Group)]
        [DisplayName("Color")]
        [Description("The color of the product.")]
        [TypeConverter(typeof(ColorConverter))]
        public String Color {
            get { return this.color; }
            set { this.color = value; }
        }

        [Category(Group)]
        [DisplayName("Payment method")]
        [Description("How you will be paying for the product.")]
        [TypeConverter(typeof(PaymentMethodConverter))]
        public String PaymentMethod {
            get { return this.paymentMethod; }
            set { this.paymentMethod = value; }
        }

        [Category(Group)]
        [DisplayName("Package type")]
        [Description("How the product should be packaged.")]
        [TypeConverter(typeof(PackageTypeConverter))]
        public String PackageType {
            get { return this.packageType; }
            set { this.packageType = value; }
        }

        [Category(Group)]
        [DisplayName("Delivery method")]
        [Description("How the product should be delivered.")]
        [TypeConverter(typeof(DeliveryMethodConverter))]
        public String DeliveryMethod {
            get { return this.deliveryMethod; }
            set { this.deliveryMethod = value; }
        }
    }
}
