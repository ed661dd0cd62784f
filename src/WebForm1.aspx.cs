/*
 * Login page. When Button1 is clicked, it looks up the entered user id in the login table and
 * checks the stored password and user kind against the form inputs. It then either redirects to
 * tree.aspx or writes an error message into labels. The connection, commands and data adapter are
 * rebuilt by InitializeComponent on every request through the Init event, so Button1_Click always
 * works on fresh objects whose connection string comes from application settings. Assigning the
 * Button1 property is what attaches the click handler.
 */
namespace brineno {
    using System;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    public class WebForm1 : System.Web.UI.Page {
        [AccessedThroughProperty("SqlDataAdapter1")]
        private System.Data.SqlClient.SqlDataAdapter _SqlDataAdapter1;
        [AccessedThroughProperty("SqlInsertCommand1")]
        private System.Data.SqlClient.SqlCommand _SqlInsertCommand1;
        [AccessedThroughProperty("Label9")]
        private System.Web.UI.WebControls.Label _Label9;
        [AccessedThroughProperty("SqlConnection1")]
        private System.Data.SqlClient.SqlConnection _SqlConnection1;
        [AccessedThroughProperty("Password1")]
        private System.Web.UI.HtmlControls.HtmlInputText _Password1;
        [AccessedThroughProperty("userkindList1")]
        private System.Web.UI.WebControls.DropDownList _userkindList1;
        [AccessedThroughProperty("Label10")]
        private System.Web.UI.WebControls.Label _Label10;
        [AccessedThroughProperty("Label8")]
        private System.Web.UI.WebControls.Label _Label8;
        [AccessedThroughProperty("TextBox1")]
        private System.Web.UI.WebControls.TextBox _TextBox1;
        [AccessedThroughProperty("Label1")]
        private System.Web.UI.WebControls.Label _Label1;
        [AccessedThroughProperty("Label2")]
        private System.Web.UI.WebControls.Label _Label2;
        [AccessedThroughProperty("Label7")]
        private System.Web.UI.WebControls.Label _Label7;
        [AccessedThroughProperty("Button1")]
        private System.Web.UI.WebControls.Button _Button1;
        [AccessedThroughProperty("Button2")]
        private System.Web.UI.WebControls.Button _Button2;
        [AccessedThroughProperty("Label6")]
        private System.Web.UI.WebControls.Label _Label6;
        [AccessedThroughProperty("SqlSelectCommand1")]
        private System.Data.SqlClient.SqlCommand _SqlSelectCommand1;
        [AccessedThroughProperty("Label3")]
        private System.Web.UI.WebControls.Label _Label3;
        [AccessedThroughProperty("Label5")]
        private System.Web.UI.WebControls.Label _Label5;
        [AccessedThroughProperty("Label4")]
        private System.Web.UI.WebControls.Label _Label4;
        /// <summary>
        /// Reader over the lookup result; it is set by Button1_Click and read there for the first
        /// matching row.
        /// </summary>
        public System.Data.SqlClient.SqlDataReader sdr;  

        /// <summary>
        /// Init fires before Load and before postback event handlers. Subscribing Page_Init here
        /// therefore guarantees that InitializeComponent has created the commands before
        /// Button1_Click uses them.
        /// </summary>
        public WebForm1() {
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        
        private void Page_Load(object sender, System.EventArgs e) {
        }
        
        #region Web Form Designer generated code
        /// <summary>
        /// Builds new ADO.NET objects for each page instance. The adapter maps the default result
        /// table "Table" to a DataTable named login with same-named columns, and the select command
        /// reads all three columns of every row. The insert command adds a row from the userid,
        /// password and userkind columns (fixed-length char of 8, 20 and 10) and then re-selects
        /// the table. The connection string comes from the appSettings key
        /// SqlConnection1.ConnectionString, which must be present or GetValue throws.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent() {    
            System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
            this.SqlDataAdapter1 = new System.Data.SqlClient.SqlDataAdapter();
            this.SqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.SqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.SqlConnection1 = new System.Data.SqlClient.SqlConnection();
            // 
            // SqlDataAdapter1
            // 
            this.SqlDataAdapter1.InsertCommand = this.SqlInsertCommand1;
            this.SqlDataAdapter1.SelectCommand = this.SqlSelectCommand1;
            this.SqlDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                      new System.Data.Common.DataTableMapping("Table", "login", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("userid", "userid"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("password", "password"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("userkind", "userkind")})});
            // 
            // SqlSelectCommand1
            // 
            this.SqlSelectCommand1.CommandText = "SELECT userid, password, userkind FROM login";
            this.SqlSelectCommand1.Connection = this.SqlConnection1;
            // 
            // SqlInsertCommand1
            // 
            this.SqlInsertCommand1.CommandText = "INSERT INTO login(userid, password, userkind) VALUES (@userid, @password, @userkind" +
                "); SELECT userid, password, userkind FROM login";
            this.SqlInsertCommand1.Connection = this.SqlConnection1;
            this.SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@userid", System.Data.SqlDbType.Char, 8, "userid"));
            this.SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@password", System.Data.SqlDbType.Char, 20, "password"));
            this.SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@userkind", System.Data.SqlDbType.Char, 10, "userkind"));
            // 
            // SqlConnection1
            // 
            this.SqlConnection1.ConnectionString = ((string)(configurationAppSettings.GetValue("SqlConnection1.ConnectionString", typeof(string))));

        }
        #endregion

        /// <summary>
        /// Like the other plain control properties here, the setter runs under a lock on the page
        /// (Synchronized) and only stores the control; its null checks have empty bodies.
        /// </summary>
        protected virtual System.Web.UI.WebControls.TextBox TextBox1 {
            get {
                return this._TextBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._TextBox1 != null)) {
                }
                this._TextBox1 = value;
                if ((this._TextBox1 != null)) {
                }
            }
        }

        protected virtual System.Web.UI.WebControls.Label Label1 {
            get {
                return this._Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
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
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Label2 != null)) {
                }
                this._Label2 = value;
                if ((this._Label2 != null)) {
                }
            }
        }

        /// <summary>
        /// The setter moves the Click subscription. It detaches Button1_Click from the previous
        /// button and attaches it to the new one, so the handler fires for the current button and
        /// never twice for a replaced one.
        /// </summary>
        protected virtual System.Web.UI.WebControls.Button Button1 {
            get {
                return this._Button1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Button1 != null)) {
                    this._Button1.Click -= new System.EventHandler(this.Button1_Click);
                }
                this._Button1 = value;
                if ((this._Button1 != null)) {
                    this._Button1.Click += new System.EventHandler(this.Button1_Click);
                }
            }
        }

        protected virtual System.Web.UI.WebControls.Button Button2 {
            get {
                return this._Button2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Button2 != null)) {
                }
                this._Button2 = value;
                if ((this._Button2 != null)) {
                }
            }
        }

        protected virtual System.Web.UI.WebControls.Label Label3 {
            get {
                return this._Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Label3 != null)) {
                }
                this._Label3 = value;
                if ((this._Label3 != null)) {
                }
            }
        }

        protected virtual System.Web.UI.WebControls.Label Label4 {
            get {
                return this._Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Label4 != null)) {
                }
                this._Label4 = value;
                if ((this._Label4 != null)) {
                }
            }
        }

        protected virtual System.Web.UI.WebControls.Label Label5 {
            get {
                return this._Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Label5 != null)) {
                }
                this._Label5 = value;
                if ((this._Label5 != null)) {
                }
            }
        }

        protected virtual System.Web.UI.WebControls.Label Label6 {
            get {
                return this._Label6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Label6 != null)) {
                }
                this._Label6 = value;
                if ((this._Label6 != null)) {
                }
            }
        }

        protected virtual System.Web.UI.WebControls.Label Label10 {
            get {
                return this._Label10;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Label10 != null)) {
                }
                this._Label10 = value;
                if ((this._Label10 != null)) {
                }
            }
        }

        protected virtual System.Web.UI.WebControls.Label Label7 {
            get {
                return this._Label7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Label7 != null)) {
                }
                this._Label7 = value;
                if ((this._Label7 != null)) {
                }
            }
        }

        protected virtual System.Web.UI.WebControls.Label Label8 {
            get {
                return this._Label8;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Label8 != null)) {
                }
                this._Label8 = value;
                if ((this._Label8 != null)) {
                }
            }
        }

        /// <summary>
        /// An HTML input rather than a server TextBox; its Value is compared as typed against the
        /// trimmed stored password.
        /// </summary>
        protected virtual System.Web.UI.HtmlControls.HtmlInputText Password1 {
            get {
                return this._Password1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Password1 != null)) {
                }
                this._Password1 = value;
                if ((this._Password1 != null)) {
                }
            }
        }

        protected virtual System.Web.UI.WebControls.Label Label9 {
            get {
                return this._Label9;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Label9 != null)) {
                }
                this._Label9 = value;
                if ((this._Label9 != null)) {
                }
            }
        }

        /// <summary>
        /// Its selected item's Value must equal the trimmed stored userkind, and its Text appears
        /// in the mismatch message.
        /// </summary>
        protected virtual System.Web.UI.WebControls.DropDownList userkindList1 {
            get {
                return this._userkindList1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._userkindList1 != null)) {
                }
                this._userkindList1 = value;
                if ((this._userkindList1 != null)) {
                }
            }
        }

        protected virtual System.Data.SqlClient.SqlDataAdapter SqlDataAdapter1 {
            get {
                return this._SqlDataAdapter1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._SqlDataAdapter1 != null)) {
                }
                this._SqlDataAdapter1 = value;
                if ((this._SqlDataAdapter1 != null)) {
                }
            }
        }

        protected virtual System.Data.SqlClient.SqlCommand SqlSelectCommand1 {
            get {
                return this._SqlSelectCommand1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._SqlSelectCommand1 != null)) {
                }
                this._SqlSelectCommand1 = value;
                if ((this._SqlSelectCommand1 != null)) {
                }
            }
        }

        protected virtual System.Data.SqlClient.SqlCommand SqlInsertCommand1 {
            get {
                return this._SqlInsertCommand1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._SqlInsertCommand1 != null)) {
                }
                this._SqlInsertCommand1 = value;
                if ((this._SqlInsertCommand1 != null)) {
                }
            }
        }

        protected virtual System.Data.SqlClient.SqlConnection SqlConnection1 {
            get {
                return this._SqlConnection1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._SqlConnection1 != null)) {
                }
                this._SqlConnection1 = value;
                if ((this._SqlConnection1 != null)) {
                }
            }
        }

        /// <summary>
        /// Runs on every request, so each postback gets newly built commands whose parameter
        /// collections start empty.
        /// </summary>
        private void Page_Init(object sender, EventArgs e) {
            InitializeComponent();
        }

        /// <summary>
        /// Finds the row for the typed user id, then tests the password and then the user kind.
        /// Each failure writes its own message, so only the first failing test is reported.
        /// </summary>
        private void Button1_Click(object sender, System.EventArgs e) {
            // ExecuteReader needs an open connection; this connection object is the same one the
            // insert command holds.
            SqlSelectCommand1.Connection.Open();
            // Replaces the designer's select-all text with a lookup filtered by @userid.
            SqlSelectCommand1.CommandText="SELECT password, userid, userkind FROM login Where userid=@userid";
            // The id is sent as typed from TextBox1 as a parameter, so quotes in it are not parsed
            // as SQL. The parameter's type is inferred from the string value.
            SqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@userid", TextBox1.Text));
            this.sdr=this.SqlSelectCommand1.ExecuteReader();
            // Only the first row is examined; if no row has this user id, the else branch reports
            // a bad user name.
            if (this.sdr.Read()) {
                
                // The char columns come back padded with trailing spaces, which is why TrimEnd is
                // needed. For example, a password "abc" stored in the 20-character column reads as
                // "abc" followed by 17 spaces and would never equal the input without trimming.
                if (Convert.ToString(this.sdr["password"]).TrimEnd()==Password1.Value) {
                    // The same trimming applies to the 10-character userkind. SelectedItem assumes
                    // the list holds at least one item.
                    if (Convert.ToString(this.sdr["userkind"]).TrimEnd()==userkindList1.SelectedItem.Value) {
                        // Passing false leaves the response running instead of ending it, so
                        // execution continues to the Close call below.
                        Response.Redirect("tree.aspx", false);
                    }
                    else
                    {
                        // On a kind mismatch the message names the selected item's display text,
                        // and Label3 gets the same fixed text as in the password case.
                        this.Label10.Text="该用户不属于"+userkindList1.SelectedItem.Text;
                        Label3.Text="ŌöŖŌö│Ōöż";
                    }
                }
                else {
                    // On a wrong password Label4 reports it, and Label3 gets the same fixed text
                    // as for a kind mismatch.
                    Label4.Text="password error";
                    Label3.Text="ŌöŖŌö│Ōöż";
                }
            }
            else {
                // When no row matches, only Label3 is set.
                Label3.Text="用户名错误！！";
            }
            // Reached after all three outcomes, including the redirect, because that redirect does
            // not end the response.
            SqlSelectCommand1.Connection.Close();
        }
    }
}
