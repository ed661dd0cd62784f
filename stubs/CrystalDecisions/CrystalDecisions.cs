// Stand-in for the Crystal Reports runtime (a report engine and renderer that is not
// rebuilt here): only the members that brineno calls, and a viewer that shows a report
// plainly as HTML, by its resource name and the names of its sections.
namespace CrystalDecisions.CrystalReports.Engine {
    using System.Collections.Generic;

    public class Section {
        public Section(string name) {
            this.Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Every report gets these same five sections here, whereas a Crystal Reports definition lists
    /// the sections laid out in its report file.
    /// </summary>
    public class ReportDefinition {
        // The five sections that a new report has, in their order.
        public readonly List<Section> Sections = new List<Section> {
            new Section("ReportHeaderSection1"), new Section("PageHeaderSection1"), new Section("DetailSection1"),
            new Section("ReportFooterSection1"), new Section("PageFooterSection1")
        };
    }

    public class ReportDocument : System.ComponentModel.Component {
        private readonly ReportDefinition definition = new ReportDefinition();

        public ReportDefinition ReportDefinition {
            get { return this.definition; }
        }
    }

    public class ReportClass : ReportDocument {
        public virtual string ResourceName { get; set; }
    }
}

namespace CrystalDecisions.Shared {
    /// <summary>
    /// ExportOptions has no members in this stub, unlike the Crystal Reports class, which holds the
    /// export format and destination settings.
    /// </summary>
    public class ExportOptions {
    }

    public class RequestContext {
    }
}

namespace CrystalDecisions.ReportSource {
    using CrystalDecisions.CrystalReports.Engine;

    public interface ICachedReport {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        System.TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request);
    }

    public static class CachedReportConstants {
        public static readonly System.TimeSpan DEFAULT_TIMEOUT = System.TimeSpan.FromHours(6);
    }
}

namespace CrystalDecisions.Web {
    using System.Web.UI;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;

    public class CrystalReportViewer : System.Web.UI.WebControls.WebControl {
        public CrystalReportViewer() : base(HtmlTextWriterTag.Div) {
        }

        public object ReportSource { get; set; }

        protected override void RenderContents(HtmlTextWriter writer) {
            ICachedReport cached = this.ReportSource as ICachedReport;
            ReportDocument report = cached != null ? cached.CreateReport() : this.ReportSource as ReportDocument;
            if (report == null) {
                return;
            }
            ReportClass typed = report as ReportClass;
            writer.RenderBeginTag(HtmlTextWriterTag.H2);
            writer.WriteEncodedText(typed != null ? typed.ResourceName : report.GetType().Name);
            writer.RenderEndTag();
            writer.RenderBeginTag(HtmlTextWriterTag.Ol);
            foreach (Section section in report.ReportDefinition.Sections) {
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                writer.WriteEncodedText(section.Name);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }
}
