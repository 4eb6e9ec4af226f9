// Stand-in for the ReportViewer control (Microsoft.Reporting.WinForms): the local report, its
// data sources and the export formats.
using System.Collections.Generic;

namespace Microsoft.Reporting.WinForms {
    /// <summary>
    /// A report definition file and the data it is shown with.
    /// </summary>
    public class LocalReport {
        public string DisplayName { get; set; }
        public string ReportPath { get; set; }
        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
    }

    /// <summary>
    /// Data for the report's data set of the same name.
    /// </summary>
    public class ReportDataSource {
        public ReportDataSource(string name, object value) {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// An export format of the viewer.
    /// </summary>
    public class RenderingExtension {
        internal RenderingExtension(string name) {
            Name = name;
        }

        public string Name { get; }
    }
}
