/*
 * Holds the fields of a new email as five strings for a grid. All five share one category and
 * carry a help link. From, To and Cc also carry a CustomPicker attribute with the Textbox style,
 * while Subject and Body do not, so only the address fields get the custom picker. Each display
 * name ends in a colon so it reads as a form label.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;
using Norsarex.WebPropertyGrid;

namespace Samples.ClientSideFeatures.CustomPicker
{
    /// <summary>
    /// class to hold string properties
    /// </summary>
    public class EmailDetails {
        /// <summary>
        /// All fields start null. Nothing here checks address format, so whatever text the grid
        /// sets is stored as is.
        /// </summary>
        private String from;
        private String to;
        private String cc;
        private String subject;
        private String body;

        /// <summary>
        /// The category text is repeated as a literal on each property, so renaming the group means
        /// editing all five.
        /// </summary>
        [Category("New Email")]
        [DisplayName("From:")]
        [Description("Sender address.")]
        [HelpLink("http://en.wikipedia.org/wiki/Email_address")]
        [CustomPicker(PickerStyle.Textbox)]
        public String From {
            get { return this.from; }
            set { this.from = value; }
        }

        [Category("New Email")]
        [DisplayName("To:")]
        [Description("Recipient addresses.")]
        [HelpLink("http://en.wikipedia.org/wiki/Email_address")]
        [CustomPicker(PickerStyle.Textbox)]
        public String To {
            get { return this.to; }
            set { this.to = value; }
        }

        [Category("New Email")]
        [DisplayName("Cc:")]
        [Description("Carbon copy addresses.")]
        [HelpLink("http://en.wikipedia.org/wiki/Email_address")]
        [CustomPicker(PickerStyle.Textbox)]
        public String Cc {
            get { return this.cc; }
            set { this.cc = value; }
        }

        [Category("New Email")]
        [DisplayName("Subject:")]
        [Description("Message subject.")]
        [HelpLink("http://en.wikipedia.org/wiki/Email")]
        public String Subject {
            get { return this.subject; }
            set { this.subject = value; }
        }

        [Category("New Email")]
        [DisplayName("Body:")]
        [Description("Message body.")]
        [HelpLink("http://en.wikipedia.org/wiki/Email")]
        public String Body {
            get { return this.body; }
            set { this.body = value; }
        }
    }
}
