/*
 * Holds a menubar's appearance and behaviour settings: flags, layout integers, enum modes, colour
 * strings and script action strings. The constructor sets the defaults. AssignFromAttribute
 * applies named markup attributes through the validating setters. WriteToStream and ReadFromStream
 * store the settings as a binary record through Ox2C5 helpers, and WriteXml emits them as prefixed
 * attributes. Reader and writer must handle the fields in the same sequence; the reader fills the
 * backing fields directly and gates the last three on the header's build number. Every helper call
 * is checked, and each of these methods returns false at the first failure without undoing earlier
 * work.
 */
namespace Norsarex.WebMenu
{
	using System;
	using System.Web;
	using System.Drawing.Design;
	using Norsarex.PanelBar;
	
	/// <summary>
	/// Tools that honour TypeConverterAttribute, such as the designer property grid, use Converter
	/// for this type.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(Converter))]
	public class MenuBar
	{
		
		#region " Promotion/Demotion "
		
		/// <summary>
		/// Reads the header, then every field in the fixed order written by WriteToStream, straight
		/// into the backing fields. Each field is assigned as soon as it is read, so a false return
		/// after some reads leaves the object partly overwritten. Enum and integer values skip the
		/// setters' range checks: a stored displayMode of 5 or borderSize of 9 is kept as is.
		/// </summary>
		internal bool ReadFromStream(System.IO.Stream stream)
		{
			// The locals are passed by ref, and C# requires a ref argument to be definitely
			// assigned, hence the zero starts.
			UInt32 signature = 0;
			UInt16 majorVersion = 0;
			UInt16 minorVersion = 0;
			UInt16 buildVersion = 0;
			// A false from the header read means the stream could not supply a header, and nothing
			// on this object has been touched yet.
			bool success = Ox2C5.ReadHeader(stream,ref signature,ref majorVersion,ref minorVersion,ref buildVersion);
			if ((! success)) {
				return false;
			}
			// Only the four listed signatures go on to field reading. Any other value reaches the
			// default branch, where the inequality holds and the method returns false.
			switch (signature) {
				case 315853901:
				case 316574797:
				case 316968013:
				case 317361229:
					break;
				default:
					if (signature != 315853901) {
						return false;
					}
					break;
			}
			// The three booleans are stored as 16-bit values, in the same order WriteToStream
			// emits them.
			success = Ox2C5.ReadInt16Boolean(stream,ref this.absoluteDragEnabled);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadInt16Boolean(stream,ref this.absoluteDockEnabled);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadInt16Boolean(stream,ref this.absoluteDockPaddingAdjust);
			if ((! success)) {
				return false;
			}
			// An enum field cannot be passed as ref Int32, so the value goes through this local.
			// The cast that follows accepts any integer.
			Int32 value = 0;
			success = Ox2C5.ReadInt32(stream,ref value);
			if ((! success)) {
				return false;
			}
			this.displayMode = ((DisplayModeConstants) (value));
			// The local is reused for the second enum, so it is reset before being passed by ref
			// again.
			value = 0;
			success = Ox2C5.ReadInt32(stream,ref value);
			if ((! success)) {
				return false;
			}
			this.absoluteDockState = ((AbsoluteDockStateConstants) (value));
			// BorderSize's 0 to 2 limit is not applied here, because the read targets the field
			// rather than the property.
			success = Ox2C5.ReadInt32(stream,ref this.borderSize);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadInt32(stream,ref this.absoluteLeft);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadInt32(stream,ref this.absoluteTop);
			if ((! success)) {
				return false;
			}
			// Colours and script actions are stored directly in their fields, so they skip the
			// Ox2C5.SpaceToEmpty step that every string setter runs.
			success = Ox2C5.ReadString(stream,ref this.outerHighlightColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.outerShadowColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.innerHighlightColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.innerShadowColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.backgroundColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.selectedColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.selectedTextColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.selectedHighlightColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.selectedShadowColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.hoverColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.hoverTextColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.hoverHighlightColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.hoverShadowColor);
			if ((! success)) {
				return false;
			}
			// The three script action strings follow the thirteen colours. WriteToStream must keep
			// this same position.
			success = Ox2C5.ReadString(stream,ref this.onDragEnd);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.onDock);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.ReadString(stream,ref this.onUnDock);
			if ((! success)) {
				return false;
			}
			// Fields added later are gated on the header's build number, and older records take
			// fixed values that equal the constructor's. Below 66 there is no showOnMouseOver
			// (false), below 97 no displayStyle (Normal), and below 106 no shiftWhenSelected
			// (true). For example, build 97 reads the first two and sets shiftWhenSelected to true
			// without reading.
			if (buildVersion < 66) {
				this.showOnMouseOver = false;
			}
			else {
				success = Ox2C5.ReadInt16Boolean(stream,ref this.showOnMouseOver);
				if ((! success)) {
					return false;
				}
			}
			// Because the gated fields are read in sequence, a record that is new enough for
			// displayStyle must also contain showOnMouseOver before it.
			if (buildVersion < 97) {
				this.displayStyle = DisplayStyleConstants.Normal;
			}
			else {
				// Reset for the same reuse reason as above. The parsed integer is cast without the
				// 0 to 1 check that the DisplayStyle setter applies.
				value = 0;
				success = Ox2C5.ReadInt32(stream,ref value);
				if ((! success)) {
					return false;
				}
				this.displayStyle = ((DisplayStyleConstants) (value));
			}
			// Any new field must be appended after this block, behind its own build-number check,
			// so older records still parse.
			if (buildVersion < 106) {
				this.shiftWhenSelected = true;
			}
			else {
				success = Ox2C5.ReadInt16Boolean(stream,ref this.shiftWhenSelected);
				if ((! success)) {
					return false;
				}
			}
			// Success means every expected field was read. Any bytes after the last field stay
			// unread in the stream.
			return true;
		}
		
		/// <summary>
		/// Writes signature 315853901, one of the four that ReadFromStream accepts, then every
		/// field in the reader's order. The three trailing fields are included unconditionally. A
		/// new field must be appended here and at the end of ReadFromStream; inserting it
		/// mid-sequence shifts every later read.
		/// </summary>
		internal bool WriteToStream(System.IO.Stream stream)
		{
			// The header takes the signature, Ox2C5.MajorVersion and a literal 0. What each header
			// slot means is defined in Ox2C5.
			Boolean success = Ox2C5.WriteHeader(stream,315853901,Ox2C5.MajorVersion,0);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteInt16Boolean(stream,this.absoluteDragEnabled);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteInt16Boolean(stream,this.absoluteDockEnabled);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteInt16Boolean(stream,this.absoluteDockPaddingAdjust);
			if ((! success)) {
				return false;
			}
			// Enums are written as their underlying Int32 values, so renumbering an enum's members
			// changes how existing records read back.
			success = Ox2C5.WriteInt32(stream,((Int32) (displayMode)));
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteInt32(stream,((Int32) (absoluteDockState)));
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteInt32(stream,this.borderSize);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteInt32(stream,this.absoluteLeft);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteInt32(stream,this.absoluteTop);
			if ((! success)) {
				return false;
			}
			// Strings are written from the fields as they stand, including the script actions,
			// which the constructor leaves null.
			success = Ox2C5.WriteString(stream,this.outerHighlightColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.outerShadowColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.innerHighlightColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.innerShadowColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.backgroundColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.selectedColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.selectedTextColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.selectedHighlightColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.selectedShadowColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.hoverColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.hoverTextColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.hoverHighlightColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.hoverShadowColor);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.onDragEnd);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.onDock);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteString(stream,this.onUnDock);
			if ((! success)) {
				return false;
			}
			// These three follow onUnDock, matching the order in which the reader's build-gated
			// blocks consume them.
			success = Ox2C5.WriteInt16Boolean(stream,this.showOnMouseOver);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteInt32(stream,((Int32) (this.displayStyle)));
			if ((! success)) {
				return false;
			}
			// The last field written. The reader consumes it only when the build number is at
			// least 106.
			success = Ox2C5.WriteInt16Boolean(stream,this.shiftWhenSelected);
			if ((! success)) {
				return false;
			}
			return true;
		}
		
		#endregion
		
		#region " Assign From Attribute "
		
		/// <summary>
		/// Applies one markup attribute by its exact, case-sensitive property name. A null name or
		/// null value is ignored. An unknown name, including one whose first letter matches no
		/// case, changes nothing. Values go through the public setters, so range checks and SpaceToEmpty
		/// apply here. Conversion errors from Convert or Enum.Parse are not caught.
		/// </summary>
		internal void AssignFromAttribute(string name, string value)
		{
			if ((name == (null)) || (value == (null))) {
				return;
			}
			// Only null is filtered above, so an empty name throws IndexOutOfRangeException on
			// name[0]. Dispatch uses the first character and then an exact comparison, so a new
			// property must be added under the case for its initial letter.
			switch (name[0]) {
				case 'A':
					if (name == "AbsoluteDockEnabled")
					{
						// Convert.ToBoolean accepts "true" or "false" in any letter case. Anything
						// else, such as "1", throws FormatException.
						this.AbsoluteDockEnabled = Convert.ToBoolean(value);
					}
					else if (name == "AbsoluteDockPaddingAdjust")
					{
						this.AbsoluteDockPaddingAdjust = Convert.ToBoolean(value);
					}
					else if (name == "AbsoluteDockState")
					{
						// Enum.Parse receives the field's enum type. It accepts a member name such
						// as "UnDocked", or a numeric string. "7" parses to 7, and the setter then
						// throws System.Exception because 7 is outside 0 to 2.
						this.AbsoluteDockState = ((AbsoluteDockStateConstants) (Enum.Parse(this.absoluteDockState.GetType(),value)));
					}
					else if (name == "AbsoluteDragEnabled")
					{
						this.AbsoluteDragEnabled = Convert.ToBoolean(value);
					}
					else if (name == "AbsoluteLeft")
					{
						// Convert.ToInt32 accepts negative values such as "-5", and AbsoluteLeft
						// has no range check. Non-numeric text throws FormatException.
						this.AbsoluteLeft = Convert.ToInt32(value);
					}
					else if (name == "AbsoluteTop")
					{
						this.AbsoluteTop = Convert.ToInt32(value);
					}
					break;
				case 'B':
					if (name == "BackgroundColor")
					{
						// Going through the setter means SpaceToEmpty applies here, unlike the
						// stream read and the constructor.
						this.BackgroundColor = value;
					}
					else if (name == "BorderSize")
					{
						// "2" is stored, while "3" converts but is then rejected by the BorderSize
						// setter with System.Exception.
						this.BorderSize = Convert.ToInt32(value);
					}
					break;
				case 'D':
					if (name == "DisplayMode")
					{
						// A name that is not a member and is not numeric makes Enum.Parse throw
						// ArgumentException.
						this.DisplayMode = ((DisplayModeConstants) (Enum.Parse(this.displayMode.GetType(),value)));
					}
					else if (name == "DisplayStyle")
					{
						// DisplayStyle's setter accepts only 0 and 1, so a numeric "2" parses but
						// throws.
						this.DisplayStyle = ((DisplayStyleConstants) (Enum.Parse(this.displayStyle.GetType(),value)));
					}
					break;
				case 'H':
					if (name == "HoverColor")
					{
						this.HoverColor = value;
					}
					else if (name == "HoverHighlightColor")
					{
						this.HoverHighlightColor = value;
					}
					else if (name == "HoverShadowColor")
					{
						this.HoverShadowColor = value;
					}
					else if (name == "HoverTextColor")
					{
						this.HoverTextColor = value;
					}
					break;
				case 'I':
					if (name == "InnerHighlightColor")
					{
						this.InnerHighlightColor = value;
					}
					else if (name == "InnerShadowColor")
					{
						this.InnerShadowColor = value;
					}
					break;
				// The script actions and the outer colours share the initial O, so all five are
				// checked in this one case.
				case 'O':
					if (name == "OnDock")
					{
						this.OnDock = value;
					}
					else if (name == "OnDragEnd")
					{
						this.OnDragEnd = value;
					}
					else if (name == "OnUnDock")
					{
						this.OnUnDock = value;
					}
					else if (name == "OuterHighlightColor")
					{
						this.OuterHighlightColor = value;
					}
					else if (name == "OuterShadowColor")
					{
						this.OuterShadowColor = value;
					}
					break;
				// The selected colours and both S-initial flags share this case. Text other than
				// these six names falls through unchanged.
				case 'S':
					if (name == "SelectedColor")
					{
						this.SelectedColor = value;
					}
					else if (name == "SelectedHighlightColor")
					{
						this.SelectedHighlightColor = value;
					}
					else if (name == "SelectedShadowColor")
					{
						this.SelectedShadowColor = value;
					}
					else if (name == "SelectedTextColor")
					{
						this.SelectedTextColor = value;
					}
					else if (name == "ShiftWhenSelected")
					{
						this.ShiftWhenSelected = Convert.ToBoolean(value);
					}
					else if (name == "ShowOnMouseOver")
					{
						this.ShowOnMouseOver = Convert.ToBoolean(value);
					}
					break;
			}
		}
		
		#endregion
		
		#region " XML Writing "
		
		/// <summary>
		/// Emits one attribute per property, named "MenuBar-" plus the property name, in
		/// alphabetical order rather than stream order. The part after the prefix is exactly the
		/// name AssignFromAttribute accepts, and enums are written with ToString so Enum.Parse can
		/// read them back. Each call's last argument equals the constructor value for that
		/// property, except the script actions, which pass an empty string while their fields start
		/// null. Attributes written before a failure are not undone.
		/// </summary>
		internal bool WriteXml(System.Xml.XmlTextWriter writer)
		{
			Boolean success = Ox2C5.WriteBooleanAttribute(writer,this.absoluteDockEnabled,"MenuBar-AbsoluteDockEnabled",true);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteBooleanAttribute(writer,this.absoluteDockPaddingAdjust,"MenuBar-AbsoluteDockPaddingAdjust",true);
			if ((! success)) {
				return false;
			}
			// ToString gives the member name for a defined value. An undefined value, possible
			// after ReadFromStream, comes out as its number.
			success = Ox2C5.WriteStringAttribute(writer,this.absoluteDockState.ToString(),"MenuBar-AbsoluteDockState","UnDocked");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteBooleanAttribute(writer,this.absoluteDragEnabled,"MenuBar-AbsoluteDragEnabled",true);
			if ((! success)) {
				return false;
			}
			// AbsoluteLeft and AbsoluteTop are written as integers with 10, the constructor's
			// value, as the last argument.
			success = Ox2C5.WriteInt32Attribute(writer,this.absoluteLeft,"MenuBar-AbsoluteLeft",10);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteInt32Attribute(writer,this.absoluteTop,"MenuBar-AbsoluteTop",10);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.backgroundColor,"MenuBar-BackgroundColor","#d4d0c8");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteInt32Attribute(writer,this.borderSize,"MenuBar-BorderSize",2);
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.displayMode.ToString(),"MenuBar-DisplayMode","Horizontal");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.displayStyle.ToString(),"MenuBar-DisplayStyle","Normal");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.hoverColor,"MenuBar-HoverColor","#d4d0c8");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.hoverHighlightColor,"MenuBar-HoverHighlightColor","#ffffff");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.hoverShadowColor,"MenuBar-HoverShadowColor","#808080");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.hoverTextColor,"MenuBar-HoverTextColor","#000000");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.innerHighlightColor,"MenuBar-InnerHighlightColor","#ffffff");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.innerShadowColor,"MenuBar-InnerShadowColor","#808080");
			if ((! success)) {
				return false;
			}
			// The script actions are listed under their property names, so OnDock comes before
			// OnDragEnd here, while the stream order is onDragEnd, onDock, onUnDock.
			success = Ox2C5.WriteStringAttribute(writer,this.onDock,"MenuBar-OnDock","");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.onDragEnd,"MenuBar-OnDragEnd","");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.onUnDock,"MenuBar-OnUnDock","");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.outerHighlightColor,"MenuBar-OuterHighlightColor","#d4d0c8");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.outerShadowColor,"MenuBar-OuterShadowColor","#404040");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.selectedColor,"MenuBar-SelectedColor","#d4d0c8");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.selectedHighlightColor,"MenuBar-SelectedHighlightColor","#808080");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.selectedShadowColor,"MenuBar-SelectedShadowColor","#ffffff");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteStringAttribute(writer,this.selectedTextColor,"MenuBar-SelectedTextColor","#000000");
			if ((! success)) {
				return false;
			}
			success = Ox2C5.WriteBooleanAttribute(writer,this.shiftWhenSelected,"MenuBar-ShiftWhenSelected",true);
			if ((! success)) {
				return false;
			}
			// ShowOnMouseOver sorts last and is the final attribute written, with false as its
			// last argument, matching the constructor.
			success = Ox2C5.WriteBooleanAttribute(writer,this.showOnMouseOver,"MenuBar-ShowOnMouseOver",false);
			if ((! success)) {
				return false;
			}
			return true;
		}
		
		#endregion
		
		#region " Constructors "
		
		/// <summary>
		/// Sets every serialized field except the three script actions, which stay null, as does
		/// userData. Each value matches the DefaultValueAttribute on its property, so a designer
		/// treats a fresh instance as unchanged. Enum fields are assigned directly, skipping the
		/// setter range checks.
		/// </summary>
		public MenuBar()
		{
			absoluteDragEnabled = true;
			absoluteDockEnabled = true;
			absoluteDockPaddingAdjust = true;
			displayMode = DisplayModeConstants.Horizontal;
			absoluteDockState = AbsoluteDockStateConstants.UnDocked;
			borderSize = 2;
			absoluteLeft = 10;
			absoluteTop = 10;
			// Colours are assigned to the fields directly, so they bypass SpaceToEmpty and are kept
			// exactly as written here.
			outerHighlightColor = "#d4d0c8";
			outerShadowColor = "#404040";
			innerHighlightColor = "#ffffff";
			innerShadowColor = "#808080";
			backgroundColor = "#d4d0c8";
			selectedColor = "#d4d0c8";
			selectedTextColor = "#000000";
			selectedHighlightColor = "#808080";
			selectedShadowColor = "#ffffff";
			hoverColor = "#d4d0c8";
			hoverTextColor = "#000000";
			hoverHighlightColor = "#ffffff";
			hoverShadowColor = "#808080";
			showOnMouseOver = false;
			shiftWhenSelected = true;
			displayStyle = DisplayStyleConstants.Normal;
		}
		
		#endregion
		
		#region " Members "
		
		/// <summary>
		/// Browsable(false) hides this from the property grid. It is absent from the stream, the
		/// XML and the attribute assignment, so none of them preserves it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the user data of the menubar object.")]
		public virtual object UserData
		{
			get
			{
				return this.userData;
			}
			set
			{
				this.userData = value;
			}
		}
		
		private object userData;
		
		/// <summary>
		/// No validation. In the stream this is the first field after the header, stored as a
		/// 16-bit boolean.
		/// </summary>
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(true)]
		[System.ComponentModel.CategoryAttribute("Behavior")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the absolute drag enabled state of the menubar object.")]
		public virtual bool AbsoluteDragEnabled
		{
			get
			{
				return this.absoluteDragEnabled;
			}
			set
			{
				this.absoluteDragEnabled = value;
			}
		}
		
		private bool absoluteDragEnabled;
		
		/// <summary>
		/// DefaultValue(true) matches the constructor, which lets a designer offer a reset to true.
		/// </summary>
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(true)]
		[System.ComponentModel.CategoryAttribute("Behavior")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the absolute dock enabled state of the menubar object.")]
		public virtual bool AbsoluteDockEnabled
		{
			get
			{
				return this.absoluteDockEnabled;
			}
			set
			{
				this.absoluteDockEnabled = value;
			}
		}
		
		private bool absoluteDockEnabled;
		
		/// <summary>
		/// Written second in XML and third in the stream, because the two orders differ.
		/// </summary>
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(true)]
		[System.ComponentModel.CategoryAttribute("Behavior")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the absolute dock padding adjust of the menubar object.")]
		public virtual bool AbsoluteDockPaddingAdjust
		{
			get
			{
				return this.absoluteDockPaddingAdjust;
			}
			set
			{
				this.absoluteDockPaddingAdjust = value;
			}
		}
		
		private bool absoluteDockPaddingAdjust;
		
		/// <summary>
		/// NotifyParentProperty(true) makes a property grid refresh the parent property when this
		/// one changes, and the same holds for every property marked with it here.
		/// </summary>
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(Norsarex.WebMenu.DisplayModeConstants.Horizontal)]
		[System.ComponentModel.CategoryAttribute("Behavior")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the display mode of the menubar object.")]
		public virtual Norsarex.WebMenu.DisplayModeConstants DisplayMode
		{
			get
			{
				return this.displayMode;
			}
			set
			{
				// Any integer can be cast to the enum, so the check is done on the raw integer.
				// The setter allows 0 through 2: 2 is accepted, and 3 or -1 throws a plain
				// System.Exception.
				if ((int)value < 0 || (int)value > 2)
				{
					throw new System.Exception("Invalid property value");
				}
				this.displayMode = value;
			}
		}
		
		private DisplayModeConstants displayMode;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(Norsarex.WebMenu.AbsoluteDockStateConstants.UnDocked)]
		[System.ComponentModel.CategoryAttribute("Behavior")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the absolute dock state of the menubar object.")]
		public virtual Norsarex.WebMenu.AbsoluteDockStateConstants AbsoluteDockState
		{
			get
			{
				return this.absoluteDockState;
			}
			set
			{
				// Same 0 to 2 integer range as DisplayMode. Parsed names and numbers from
				// AssignFromAttribute pass through this check.
				if ((int)value < 0 || (int)value > 2)
				{
					throw new System.Exception("Invalid property value");
				}
				this.absoluteDockState = value;
			}
		}
		
		private AbsoluteDockStateConstants absoluteDockState;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(2)]
		[System.ComponentModel.CategoryAttribute("Layout")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the border size for the menubar object.")]
		public virtual int BorderSize
		{
			get
			{
				return this.borderSize;
			}
			set
			{
				// Valid values are 0, 1 and 2 inclusive. This check runs only through the
				// property, not in ReadFromStream or the constructor.
				if (value < 0 || value > 2)
				{
					throw new System.Exception("Invalid property value");
				}
				this.borderSize = value;
			}
		}
		
		private int borderSize;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(10)]
		[System.ComponentModel.CategoryAttribute("Layout")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the absolute left position of the menubar object.")]
		public virtual int AbsoluteLeft
		{
			get
			{
				return this.absoluteLeft;
			}
			// No range check: negative or very large positions are stored as given.
			set
			{
				this.absoluteLeft = value;
			}
		}
		
		private int absoluteLeft;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(10)]
		[System.ComponentModel.CategoryAttribute("Layout")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the absolute top position of the menubar object.")]
		public virtual int AbsoluteTop
		{
			get
			{
				return this.absoluteTop;
			}
			// Unvalidated, like AbsoluteLeft. Both default to 10 in the constructor, the
			// attributes and the XML defaults.
			set
			{
				this.absoluteTop = value;
			}
		}
		
		private int absoluteTop;
		
		/// <summary>
		/// The colour strings are not checked to be colours. Any text is stored after SpaceToEmpty.
		/// </summary>
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute("#d4d0c8")]
		[System.ComponentModel.CategoryAttribute("Appearance")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the outer highlight color of the menubar object.")]
		public virtual string OuterHighlightColor
		{
			get
			{
				return this.outerHighlightColor;
			}
			set
			{
				// Every string setter passes the value through Ox2C5.SpaceToEmpty before storing it, so
				// the getter may not return exactly what was assigned.
				this.outerHighlightColor = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string outerHighlightColor;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute("#404040")]
		[System.ComponentModel.CategoryAttribute("Appearance")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the outer shadow color of the menubar object.")]
		public virtual string OuterShadowColor
		{
			get
			{
				return this.outerShadowColor;
			}
			set
			{
				this.outerShadowColor = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string outerShadowColor;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute("#ffffff")]
		[System.ComponentModel.CategoryAttribute("Appearance")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the inner highlight color of the menubar object.")]
		public virtual string InnerHighlightColor
		{
			get
			{
				return this.innerHighlightColor;
			}
			set
			{
				this.innerHighlightColor = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string innerHighlightColor;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute("#808080")]
		[System.ComponentModel.CategoryAttribute("Appearance")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the inner shadow color of the menubar object.")]
		public virtual string InnerShadowColor
		{
			get
			{
				return this.innerShadowColor;
			}
			set
			{
				this.innerShadowColor = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string innerShadowColor;
		
		/// <summary>
		/// The background colour shares "#d4d0c8" with the outer highlight, selected and hover
		/// colours in every default list here.
		/// </summary>
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute("#d4d0c8")]
		[System.ComponentModel.CategoryAttribute("Appearance")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the background color of the menubar object.")]
		public virtual string BackgroundColor
		{
			get
			{
				return this.backgroundColor;
			}
			set
			{
				this.backgroundColor = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string backgroundColor;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute("#d4d0c8")]
		[System.ComponentModel.CategoryAttribute("Appearance")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the selected color of the menubar object.")]
		public virtual string SelectedColor
		{
			get
			{
				return this.selectedColor;
			}
			set
			{
				this.selectedColor = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string selectedColor;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute("#000000")]
		[System.ComponentModel.CategoryAttribute("Appearance")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the selected text color of the menubar object.")]
		public virtual string SelectedTextColor
		{
			get
			{
				return this.selectedTextColor;
			}
			set
			{
				this.selectedTextColor = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string selectedTextColor;
		
		/// <summary>
		/// The selected highlight defaults to "#808080" and the selected shadow to "#ffffff", the
		/// reverse of the inner and hover pairs.
		/// </summary>
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute("#808080")]
		[System.ComponentModel.CategoryAttribute("Appearance")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the selected highlight color of the menubar object.")]
		public virtual string SelectedHighlightColor
		{
			get
			{
				return this.selectedHighlightColor;
			}
			set
			{
				this.selectedHighlightColor = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string selectedHighlightColor;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute("#ffffff")]
		[System.ComponentModel.CategoryAttribute("Appearance")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the selected shadow color of the menubar object.")]
		public virtual string SelectedShadowColor
		{
			get
			{
				return this.selectedShadowColor;
			}
			set
			{
				this.selectedShadowColor = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string selectedShadowColor;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute("#d4d0c8")]
		[System.ComponentModel.CategoryAttribute("Appearance")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the hover color of the menubar object.")]
		public virtual string HoverColor
		{
			get
			{
				return this.hoverColor;
			}
			set
			{
				this.hoverColor = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string hoverColor;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute("#000000")]
		[System.ComponentModel.CategoryAttribute("Appearance")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the hover text color of the menubar object.")]
		public virtual string HoverTextColor
		{
			get
			{
				return this.hoverTextColor;
			}
			set
			{
				this.hoverTextColor = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string hoverTextColor;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute("#ffffff")]
		[System.ComponentModel.CategoryAttribute("Appearance")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the hover highlight color of the menubar object.")]
		public virtual string HoverHighlightColor
		{
			get
			{
				return this.hoverHighlightColor;
			}
			set
			{
				this.hoverHighlightColor = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string hoverHighlightColor;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute("#808080")]
		[System.ComponentModel.CategoryAttribute("Appearance")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the hover shadow color of the menubar object.")]
		public virtual string HoverShadowColor
		{
			get
			{
				return this.hoverShadowColor;
			}
			set
			{
				this.hoverShadowColor = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string hoverShadowColor;

		/// <summary>
		/// DefaultValue(null) agrees with the constructor, which never sets this field. Category
		/// Browser groups the three script actions in a property grid.
		/// </summary>
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.ComponentModel.CategoryAttribute("Browser")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the on-drag end action for the menubar object.")]
		public virtual string OnDragEnd
		{
			get
			{
				return this.onDragEnd;
			}
			set
			{
				this.onDragEnd = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string onDragEnd;
		
		/// <summary>
		/// Like the other actions, the value is stored as given apart from SpaceToEmpty; nothing
		/// here checks its content.
		/// </summary>
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.ComponentModel.CategoryAttribute("Browser")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the on-dock action for the menubar object.")]
		public virtual string OnDock
		{
			get
			{
				return this.onDock;
			}
			set
			{
				this.onDock = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string onDock;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.ComponentModel.CategoryAttribute("Browser")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the on-undock action for the menubar object.")]
		public virtual string OnUnDock
		{
			get
			{
				return this.onUnDock;
			}
			set
			{
				this.onUnDock = Ox2C5.SpaceToEmpty(value);
			}
		}
		
		private string onUnDock;
		
		/// <summary>
		/// Records older than build 66 carry no value for this, and ReadFromStream sets it to
		/// false, matching DefaultValue(false).
		/// </summary>
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(false)]
		[System.ComponentModel.CategoryAttribute("Behavior")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets whether a mouse over shows the group objects.")]
		public virtual bool ShowOnMouseOver
		{
			get
			{
				return this.showOnMouseOver;
			}
			set
			{
				this.showOnMouseOver = value;
			}
		}
		
		private bool showOnMouseOver;
		
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(Norsarex.WebMenu.DisplayStyleConstants.Normal)]
		[System.ComponentModel.CategoryAttribute("Behavior")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets the display style of the menubar object.")]
		public virtual Norsarex.WebMenu.DisplayStyleConstants DisplayStyle
		{
			get
			{
				return this.displayStyle;
			}
			set
			{
				// Only 0 and 1 are valid here, a narrower range than DisplayMode. 1 is accepted
				// and 2 throws System.Exception.
				if ((int)value < 0 || (int)value > 1)
				{
					throw new System.Exception("Invalid property value");
				}
				this.displayStyle = value;
			}
		}
		
		private DisplayStyleConstants displayStyle;
		
		/// <summary>
		/// Defaults to true in the constructor, in the DefaultValue and for stream records older
		/// than build 106.
		/// </summary>
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(true)]
		[System.ComponentModel.CategoryAttribute("Behavior")]
		[System.ComponentModel.DescriptionAttribute("Returns/sets whether the menubar buttons shift when they are selected.")]
		public virtual bool ShiftWhenSelected
		{
			get
			{
				return this.shiftWhenSelected;
			}
			set
			{
				this.shiftWhenSelected = value;
			}
		}
		
		private bool shiftWhenSelected;
		
		#endregion
	}
}
