using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;


namespace Westwind.WebConnection.WebControls
{
    /// <summary>
    /// Simple TextBox entry control that must be set with an TextBoxMode Property.
    /// </summary>
    [WebConnection_Addin.ProvideToolboxControl("Web Connection", false)]
    [ToolboxBitmap(typeof(TextBox))]
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:wwWebTextBox runat=\"server\" />")]
    public class wwWebTextBox : TextBox {

        /// <summary>
        /// Every binding string starts empty rather than null, and binding defaults to two-way.
        /// This keeps the defaults in step with the DefaultValue attributes below, so the designer
        /// does not persist them into markup.
        /// </summary>
        public wwWebTextBox()
        {
            this.TextMode = TextBoxModes.SingleLine;
            this.Change = "";
            this.IsRequired = false;
            this.ControlSourceUnbindExpression = "";
            this.ValidationExpression = "";
            this.ControlSourceType = "";
            // TwoWay both displays the value and unbinds it back on postback. A one-way mode can
            // be chosen to skip unbinding.
            this.ControlSourceMode = ControlSourceModes.TwoWay;
            this.ControlSource = "";
            this.ControlSourceFormat = "";
            this.UserFieldName = "";
            // Must stay 1 to match DefaultValue(1); any other starting value would be written into
            // every tag.
            this.ErrorMessageLocation = 1;
        }


        #region DataBinding

        /// <summary>
        /// Where error icons and messages are displayed if there is a data binding error.
        /// </summary>
        [DefaultValue(1), Category("Data Binding"),
        Description("1 - Icon to right  2 - Icon and text below  3 - Text below")]
        public int ErrorMessageLocation { get;set;} 

        /// <summary>
        /// Field or text to display to the user for errors. Errors display
        /// "Must be populated" messages. User fieldname should be not the database
        /// field name, but instead an English like field name ("First Name")
        /// that users can understand.
        /// </summary>
        [Category("Data Binding"), DefaultValue(""),
        Description("The name the user sees if there's a problem with this field.")]
        public string UserFieldName { get;set;}


        /// <summary>
        /// Expression to format the text.
        /// If starting with = it's treated as a function in FoxPro:
        /// =MyFormat
        /// 
        /// Can also often just use a format string like:
        /// FormatCode = "$@£ 999,999,999.99"
        /// The actual formatting must be handled inside of the function.
        /// </summary>
        [Category("Data Binding"), DefaultValue(""),
        Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string.")]
        public string ControlSourceFormat { get;set;}


        /// <summary>
        /// The Control Source field, property expression to be bound to this control for data output display
        /// </summary>
        [Category("Data Binding"), DefaultValue(""),
        Description("Database field, variable or property that this control is bound to")]
        public string ControlSource { get; set; }


        /// <summary>
        /// Optional ability to break up one way and two way bindings to improve performance.
        /// </summary>
        [Category("Data Binding"), 
         DefaultValue(typeof(ControlSourceModes), "TwoWay"),
         Description("Determines the binding direction against which controlsource binding is applied")]
        public ControlSourceModes ControlSourceMode { get; set; }


        /// <summary>
        /// Forces interpretation of data in the controlsource. By default it  works on string input
        /// only since this data is displayed or used to populate a textbox. If the string data
        /// in the ControlSource is of a different format you can set this return and have the text be interpreted as
        /// that return type. Default is Unspecified.
        /// </summary>
        [Category("Data Binding"), DefaultValue(""),
        Description("The FoxPro type of the Control Source expression")]
        public string ControlSourceType { get;set;}

        /// <summary>
        /// The optional Unbind Expression used to unbind a control source. If not present
        /// ControlSource is used.
        /// </summary>
        [Category("Data Binding"), DefaultValue(""),
        Description("The optional unbind expression used to unbind a control source. If not specified ControlSource is used.")]
        public string ControlSourceUnbindExpression { get; set; }

        /// <summary>
        /// If specified the field is validated after the ControlSource has been unbound.
        /// </summary>
        [Category("Data Binding"),
        Description("Validates the field after the ControlSource has been unbound.")]
        public string ValidationExpression { get;set;}

        /// <summary>
        /// If true the field must not be empty (null or empty string)
        /// </summary>
        [Category("Data Binding"), DefaultValue(false),
        Description("Determines if this field can be left blank")]
        public bool IsRequired { get; set; }


        #endregion 

        #region Postback Events
        /// <summary>
        /// Any code you want to execute if the value changes.
        /// </summary>
        [Category("Web Connection Events"),
        Description("VFP Method that is fired when a value is changed and AutoPostBack is true.")]
        public string Change { get; set; }

        #endregion

        #region Visual Properties/Settings
        /// <summary>
        /// Determines what type of textbox is displayed - SingleLine, MultiLine, Password.
        /// </summary>
        [Category("Appearance"), 
         DefaultValue(TextBoxModes.SingleLine),
         Description("Determines how the text box is rendering its value.")]
        public TextBoxModes TextMode { get; set; }

        #endregion




        #region Explicitly Disabled Properties

        /// <summary>
        ///  When enabled, the control can automatically participate in a Web page's theme. 
        /// </summary>
        [Browsable(false)]
        public override bool EnableTheming
        {
            // Everything in this region only passes through to TextBox. Each property is hidden
            // because the FoxPro generator ignores it.
            get { return base.EnableTheming; }
            set { base.EnableTheming = value; }
        }



        /// <summary>
        /// Name of group of controls, when used in .NET Web pages
        /// </summary>
        [Browsable(false)]
        public override string ValidationGroup
        {
            // ASP.NET validation groups and CausesValidation do not apply here; validation comes
            // from IsRequired and ValidationExpression.
            get { return base.ValidationGroup; }
            set { base.ValidationGroup = value; }
        }

        /// <summary>
        /// Determines whether validation is done 
        /// </summary>
        [Browsable(false)]
        public override bool CausesValidation
        {
            get { return base.CausesValidation; }
            set { base.CausesValidation = value; }
        }


        /// <summary>
        /// Hidden from the property sheet - not supported.
        /// </summary>
        [Browsable(false)]
        public override string SkinID
        {
            get { return base.SkinID; }
            set { base.SkinID = value; }
        }


        /// <summary>
        /// Tab Index of the control. Mainly important when used in a page to create tab across all
        /// post back enabled controls on the page.
        /// </summary>
        [Browsable(false)]
        public override short TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }


        /// <summary>
        /// Disable/Enable AutoCompleteType completion for the Textbox
        /// Internet Explorer only
        /// </summary>
        [Browsable(false)]
        public override AutoCompleteType AutoCompleteType
        {
            get { return base.AutoCompleteType; }
            set { base.AutoCompleteType = value; }
        }


        /// <summary>
        /// Border Color of the control.
        /// </summary>
        [Browsable(false)]
        public override Color BorderColor
        {
            get { return base.BorderColor; }
            set { base.BorderColor = value; }
        }


        /// <summary>
        /// Border Style of the control - values of NotSet, None, Dotted, Dashed, Solid,
        /// Double, Groove, Ridge, Insert, Outset
        /// </summary>
        [Browsable(false)]
        public override BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }


        /// <summary>
        /// Width of the border of the control in pixels.
        /// </summary>
        [Browsable(false)]
        public override Unit BorderWidth
        {
            get { return base.BorderWidth; }
            set { base.BorderWidth = value; }
        }


        /// <summary>
        /// wraps text in the textbox
        /// </summary>
        [Browsable(false)]
        public override bool Wrap
        {
            get { return base.Wrap; }
            set { base.Wrap = value; }
        }

        /// <summary>
        /// Returns font information - doesn't apply to FoxPro.
        /// </summary>
        [Browsable(false)]
        public override FontInfo Font
        {
            // Read-only, matching the base, so font settings cannot be assigned from markup
            // through this control.
            get { return base.Font; }
        }

        /// <summary>
        /// Low level HTML shortcut key - hidden from the property sheet.
        /// </summary>
        [Browsable(false)]
        public override string AccessKey
        {
            get { return base.AccessKey; }
            set { base.AccessKey = value; }
        }

        /// <summary>
        /// Determines width of the control in characters or text columns - doesn't apply to
        /// FoxPro.
        /// </summary>
        [Browsable(false)]
        public override int Columns
        {
            get { return base.Columns; }
            set { base.Columns = value; }
        }

        /// <summary>
        /// Determines the number of rows in a multiline textbox
        /// </summary>
        [Browsable(false)]
        public override int Rows
        {
            get { return base.Rows; }
            set { base.Rows = value; }
        }
        #endregion
    }
}
