// Stands in for Crystal Reports' CrystalDecisions.Windows.Forms.CrystalReportViewer. It shows the report it is
// given as plain text: the report's name, its formula fields and the rows of its main and sub-report tables.
using System.Data;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : TextBox
    {
        public CrystalReportViewer()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
        }

        public int ActiveViewIndex { get; set; }
        /// <summary>
        /// SelectionFormula is only stored here and filters no rows, whereas the Crystal viewer
        /// applies it to the report's records.
        /// </summary>
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }
        public object ReportSource { get; set; }

        /// <summary>
        /// Text is built only in Refresh, so setting ReportSource alone shows nothing, unlike the
        /// Crystal viewer.
        /// </summary>
        public override void Refresh()
        {
            ReportDocument report = ReportSource as ReportDocument;
            StringBuilder sb = new StringBuilder();
            if (report != null)
            {
                sb.Append("Report: ").Append(report.Name).Append("\r\n");
                Write(sb, "", report);
                foreach (ReportDocument sub in report.Subreports.List) Write(sb, sub.Name, sub);
            }
            Text = sb.ToString();
            base.Refresh();
        }

        private static void Write(StringBuilder sb, string prefix, ReportDocument report)
        {
            foreach (FormulaFieldDefinition field in report.DataDefinition.FormulaFields.List)
                sb.Append("[").Append(prefix).Append("] ").Append(field.Name).Append(" = ").Append(field.Text).Append("\r\n");
            if (report.Table == null) return;
            sb.Append("[").Append(prefix).Append("] rows: ").Append(report.Table.Rows.Count).Append("\r\n");
            foreach (DataRow row in report.Table.Rows)
            {
                sb.Append("[").Append(prefix).Append("] row:");
                foreach (DataColumn col in report.Table.Columns) sb.Append(" ").Append(col.ColumnName).Append("=").Append(row[col]);
                sb.Append("\r\n");
            }
        }
    }
}
