/*
 * Gives a grid four values that are all kept as strings, plus one nested SomeObject. Since every
 * value is text, nothing here parses or checks it.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;

namespace Samples.ClientSideFeatures.PropertyValidation
{
	public class DataTypes
	{
		/// <summary>
		/// The SomeObject is created with the instance and exposed only through a getter. The grid
		/// can change its members but never replace it, and SomeConverter is its named converter.
		/// </summary>
		private SomeObject colors = new SomeObject();
		private string boolean;
		private string date;
		private string number;
		private string text;

		[Category("Data types")]
		[Description("Any boolean.")]
		public string Boolean
		{
			get
			{
				return this.boolean;
			}
			set
			{
				this.boolean = value;
			}
		}

        [Category("Data types")]
		[Description("Any date.")]
		public string Date
		{
			get
			{
				return this.date;
			}
			set
			{
				this.date = value;
			}
		}

        [Category("Data types")]
		[Description("Any number.")]
		public string Number
		{
			get
			{
				return this.number;
			}
			set
			{
				this.number = value;
			}
		}

        [Category("Data types")]
		[Description("Any string.")]
		public string String
		{
			get
			{
				return this.text;
			}
			set
			{
				this.text = value;
			}
		}

        [Category("Data types")]
		[Description("Some object.")]
		[TypeConverter(typeof(SomeConverter))]
		public SomeObject Object
		{
			get
			{
				return this.colors;
			}
		}
	}
}
