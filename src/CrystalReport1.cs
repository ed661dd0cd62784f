/*
 * Typed wrapper for a Crystal Reports layout. CrystalReport1 loads the report definition found
 * under a fixed resource name and exposes its first five sections by position.
 * CachedCrystalReport1 is a component that the Crystal report-source machinery can call to build
 * fresh CrystalReport1 instances under a fixed caching policy. Every settable property on both
 * types returns a constant and discards whatever is assigned to it.
 */
namespace brineno {
    
    public class CrystalReport1 : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public CrystalReport1() {
        }
        
        /// <summary>
        /// The setter discards its value, so the engine always resolves the report from the
        /// resource named CrystalReport1.rpt.
        /// </summary>
        public override string ResourceName {
            get {
                return "CrystalReport1.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Section1 to Section5 map indexes 0 to 4 onto ReportDefinition.Sections, so they follow
        /// the section order saved in the report. The two attributes keep them out of the property
        /// grid and out of designer-generated code.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
    
    /// <summary>
    /// The toolbox icon is the bitmap resource report.bmp, looked up in the assembly that defines
    /// ExportOptions.
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCrystalReport1 : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedCrystalReport1() {
        }

        /// <summary>
        /// Always reports the report as cacheable; assignments are ignored, as with the other
        /// settings here.
        /// </summary>
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }

        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }

        /// <summary>
        /// Returns the library's default timeout constant, so no per-instance timeout is kept.
        /// </summary>
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Each call returns a new CrystalReport1. Copying Site places the report in the same site
        /// and container as this component, and that is null when the component is not sited.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            CrystalReport1 rpt = new CrystalReport1();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Returns null for every request, so no request-specific key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            return null;
        }
    }
}
