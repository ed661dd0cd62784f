/*
 * Web form holding labels, text boxes, check boxes and an HTML table, whose server logic is two
 * button handlers. Button1 reveals Label2, Label3, TextBox1 and TextBox2, and Submit1 sends the
 * browser to Webupdate.aspx. Both handlers are attached in the setters of their button properties
 * rather than in InitializeComponent, which is empty. Load does nothing, so what the page shows
 * comes from its markup and from what Button1 has turned on.
 */
namespace brineno {
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    
    public class Websource : System.Web.UI.Page {
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private System.Web.UI.WebControls.Label _Label1;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label2")]
        private System.Web.UI.WebControls.Label _Label2;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox1")]
        private System.Web.UI.WebControls.TextBox _TextBox1;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("CheckBox2")]
        private System.Web.UI.WebControls.CheckBox _CheckBox2;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("Submit1")]
        private System.Web.UI.HtmlControls.HtmlInputButton _Submit1;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox2")]
        private System.Web.UI.WebControls.TextBox _TextBox2;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("TABLE1")]
        private System.Web.UI.HtmlControls.HtmlTable _TABLE1;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("checkbox1")]
        private System.Web.UI.WebControls.CheckBox _checkbox1;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label3")]
        private System.Web.UI.WebControls.Label _Label3;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button1")]
        private System.Web.UI.HtmlControls.HtmlInputButton _Button1;
        
        /// <summary>
        /// Init is subscribed before Load, so Page_Init always runs first. Neither handler has any
        /// effect, because InitializeComponent creates nothing.
        /// </summary>
        public Websource() {
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        
        /// <summary>
        /// Revealed by Button1_ServerClick together with TextBox2, Label2 and Label3. Like the
        /// other plain control setters here, this setter only stores the control under a lock on
        /// the page; its null checks are empty.
        /// </summary>
        protected virtual System.Web.UI.WebControls.TextBox TextBox1 {
            get {
                return this._TextBox1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if ((this._TextBox1 != null)) {
                }
                this._TextBox1 = value;
                if ((this._TextBox1 != null)) {
                }
            }
        }
        
        protected virtual System.Web.UI.WebControls.CheckBox CheckBox2 {
            get {
                return this._CheckBox2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if ((this._CheckBox2 != null)) {
                }
                this._CheckBox2 = value;
                if ((this._CheckBox2 != null)) {
                }
            }
        }
        
        /// <summary>
        /// Label1 is the one label that Button1 does not reveal.
        /// </summary>
        protected virtual System.Web.UI.WebControls.Label Label1 {
            get {
                return this._Label1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if ((this._Label1 != null)) {
                }
                this._Label1 = value;
                if ((this._Label1 != null)) {
                }
            }
        }
        
        protected virtual System.Web.UI.WebControls.Label Label2 {
            get {
                return this._Label2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if ((this._Label2 != null)) {
                }
                this._Label2 = value;
                if ((this._Label2 != null)) {
                }
            }
        }
        
        /// <summary>
        /// The setter moves the ServerClick subscription from the old input button to the new one,
        /// so Submit1_ServerClick is bound only to the current control. Button1 below follows the
        /// same pattern.
        /// </summary>
        protected virtual System.Web.UI.HtmlControls.HtmlInputButton Submit1 {
            get {
                return this._Submit1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if ((this._Submit1 != null)) {
                    this._Submit1.ServerClick -= new System.EventHandler(this.Submit1_ServerClick);
                }
                this._Submit1 = value;
                if ((this._Submit1 != null)) {
                    this._Submit1.ServerClick += new System.EventHandler(this.Submit1_ServerClick);
                }
            }
        }
        
        /// <summary>
        /// Assigning this property is the only place where Button1_ServerClick gets attached, so
        /// the handler runs only once a control has been set here.
        /// </summary>
        protected virtual System.Web.UI.HtmlControls.HtmlInputButton Button1 {
            get {
                return this._Button1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if ((this._Button1 != null)) {
                    this._Button1.ServerClick -= new System.EventHandler(this.Button1_ServerClick);
                }
                this._Button1 = value;
                if ((this._Button1 != null)) {
                    this._Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
                }
            }
        }
        
        /// <summary>
        /// Revealed along with Label2 when Button1 is clicked.
        /// </summary>
        protected virtual System.Web.UI.WebControls.Label Label3 {
            get {
                return this._Label3;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if ((this._Label3 != null)) {
                }
                this._Label3 = value;
                if ((this._Label3 != null)) {
                }
            }
        }
        
        protected virtual System.Web.UI.WebControls.TextBox TextBox2 {
            get {
                return this._TextBox2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if ((this._TextBox2 != null)) {
                }
                this._TextBox2 = value;
                if ((this._TextBox2 != null)) {
                }
            }
        }
        
        protected virtual System.Web.UI.WebControls.CheckBox checkbox1 {
            get {
                return this._checkbox1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if ((this._checkbox1 != null)) {
                }
                this._checkbox1 = value;
                if ((this._checkbox1 != null)) {
                }
            }
        }
        
        protected virtual System.Web.UI.HtmlControls.HtmlTable TABLE1 {
            get {
                return this._TABLE1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if ((this._TABLE1 != null)) {
                }
                this._TABLE1 = value;
                if ((this._TABLE1 != null)) {
                }
            }
        }
        
        /// <summary>
        /// Creates no components and attaches no handlers. All event wiring lives in the
        /// constructor and the button property setters.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent() {
        }
        
        private void Page_Init(object sender, System.EventArgs e) {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Leaves control state alone. Visibility turned on by Button1 persists on later postbacks
        /// through view state, because changes to Visible made after tracking begins are saved.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e) {
        }
        
        /// <summary>
        /// Turns on four controls in one step. It sets no values, so the text boxes keep whatever
        /// text they already hold.
        /// </summary>
        private void Button1_ServerClick(object sender, System.EventArgs e) {
            Label2.Visible=true;
            Label3.Visible=true;
            TextBox1.Visible=true;
            TextBox2.Visible=true;
            
        }
        
        /// <summary>
        /// The one-argument Redirect ends the current response, so no further page processing
        /// follows a successful redirect.
        /// </summary>
        private void Submit1_ServerClick(object sender, System.EventArgs e) {
            Response.Redirect("Webupdate.aspx");
        }
    }
}
