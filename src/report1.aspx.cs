/*
 * Page hosting a Crystal Reports viewer; its only setup is a DataBind call on every load.
 */
namespace brineno {
    using System;

    public class report1 : System.Web.UI.Page {
        [System.Runtime.CompilerServices.AccessedThroughProperty("CrystalReportViewer1")]
        private CrystalDecisions.Web.CrystalReportViewer _CrystalReportViewer1;
        
        /// <summary>
        /// The setter only stores the viewer under a lock on the page; both of its null checks have
        /// empty bodies.
        /// </summary>
        protected virtual CrystalDecisions.Web.CrystalReportViewer CrystalReportViewer1 {
            get {
                return this._CrystalReportViewer1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if ((this._CrystalReportViewer1 != null)) {
                }
                this._CrystalReportViewer1 = value;
                if ((this._CrystalReportViewer1 != null)) {
                }
            }
        }
        
        public report1() {
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent() {
        }
        
        private void Page_Init(object sender, System.EventArgs e) {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// DataBind runs on every request, first loads and postbacks alike. It evaluates binding
        /// expressions on the page and all its child controls, CrystalReportViewer1 included.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e) {
            this.DataBind();
        }
    }
}
