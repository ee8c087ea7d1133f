using System.ComponentModel;
using System.Security.Permissions;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;

namespace Westwind.WebConnection.WebControls
{
    /// <summary>
    /// A Panel control that can render contained controls in a box
    /// with visibility support controlled by FoxPro code.
    /// </summary>
[ToolboxBitmap(typeof(Panel))]
    [ToolboxData("<{0}:wwWebPanel runat='server'></{0}:wwWebPanel>")]
    public class wwWebPanel : Panel
    {
        /// <summary>
        /// An expression that is evaluated during Render time to determine whether
        /// this panel is visible or not. Overrides the Visible property if this
        /// expression is set. 
        /// </summary>
        [Category("Layout"),DefaultValue(""),
        Description("A FoxPro Expression that is evaluated at Render time to determine if the control displays. If empty this property is ignored. If Visible is .F. it overrides the evaluation.")]
        public string VisibleExpression
        {
            // When this is empty, the panel follows the Visible property alone. A Visible value of
            // false wins over whatever the expression evaluates to.
            get { return _VisibleExpression; }
            set { _VisibleExpression = value; }
        }
        private string _VisibleExpression = "";


        [Category("Layout"), DefaultValue(true),
        Description("Determines whether the panel renders a DIV tag to wrap the content. If false no DIV is generated and only the content is rendered.")]
        public bool RenderAsDivTag
        {
            // False drops the wrapping DIV and renders only the content, so styling set on the
            // panel has no element to attach to.
            get { return _RenderAsDivTag; }
            set { _RenderAsDivTag = value; }
        }
        /// <summary>
        /// Defaults to true so the panel behaves like a standard Panel unless changed.
        /// </summary>
        private bool _RenderAsDivTag = true;



        /// <summary>
        /// Determines whether the Panel uses its own code naming container. If true
        /// the NamingContainer is ignoring the Panel and each client control gets their
        /// own ClientID instead of using the Panel's ClientID as the base name.
        /// 
        /// In Web Pages within FoxPro this property is also used to determine if the 
        /// control name hierarchy is generated.
        /// </summary>
        [Category("Behavior"), DefaultValue(false),
        Description("Overrides the naming container generation for control ids and avoids names like Panel1_txtName for contained controls on a container.")]
        public bool OverrideNamingContainer
        {
        // When true, child controls keep their own ids, for example txtName rather than
        // Panel1_txtName. The FoxPro generator also reads it to decide whether to generate the
        // name hierarchy.
        set { _OverrideNamingContainer=value; }
        get { return _OverrideNamingContainer; }
        }
        private bool _OverrideNamingContainer = false;

        #region Cache Settings
        /// <summary>
        /// The duration the cache is in memory.
        /// </summary>
        [Category("Caching"), DefaultValue(0),
        Description("The duration the cache is maintained on this item. If 0 no caching occurs")]
        public virtual int CacheDuration
        {
            // 0 disables caching of the panel content; the value is in seconds.
            get  {  return _CacheDuration; }
            set {  _CacheDuration = value; }
        }
        private int _CacheDuration = 0;
        


        /// <summary>
        /// An optional cache key used for this item. Use if you need to share the same
        /// output content between multiple sites.
        /// </summary>
        [Category("Caching"), DefaultValue(""),
        Description("The key for the item put into the cache. Optional - only required if you need to share the content otherwise a unique key is assigned.")]
        public virtual string CacheKey
        {
            // Needed only to share content between sites; otherwise a unique key is assigned.
            get { return _CacheKey; }
            set { _CacheKey = value; }
        }
        private string _CacheKey = "";
        #endregion


        #region Explicit Properties

        /// <summary>
        /// The overrides in this region only pass values through to Panel. They exist to hide the
        /// properties from the designer, since the FoxPro generator does not use them.
        /// </summary>
        [Browsable(false)]
        public override BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        [Browsable(false)]
        public override string GroupingText
        {
            get { return base.GroupingText; }
            set { base.GroupingText = value; }
        }

        [Browsable(false)]
        public override bool EnableTheming
        {
            get { return base.EnableTheming; }
            set { base.EnableTheming = value; }
        }

        [Browsable(false)]
        public override ContentDirection Direction
        {
            get { return base.Direction; }
            set { base.Direction = value; }
        }

        [Browsable(false)]
        public override HorizontalAlign HorizontalAlign
        {
            get { return base.HorizontalAlign; }
            set { base.HorizontalAlign = value; }
        }


        /// <summary>
        /// Read-only here as in the base, and hidden because the generated id depends on
        /// OverrideNamingContainer.
        /// </summary>
        [Browsable(false)]        
        public override string ClientID
        {
            get { return base.ClientID; }
        }

        [Browsable(false)]
        public override string BackImageUrl
        {
            get { return base.BackImageUrl; }
            set { base.BackImageUrl=value; }
        }

        [Browsable(false)]
        public override string DefaultButton
        {
            get { return base.DefaultButton; }
            set { base.DefaultButton = value; }
        }

        [Browsable(false)]
        public override string ToolTip
        {
            get { return base.ToolTip; }
            set { base.ToolTip = value; }
        }

        [Browsable(false)]
        public override string SkinID
        {
            get { return base.SkinID; }
            set { base.SkinID = value; }
        }

        [Browsable(false)]
        public override short TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }
        #endregion

    }


}
