// Stands in for Crystal Reports' CrystalDecisions.CrystalReports.Engine (ReportDocument, Subreports,
// DataDefinition, FormulaFieldDefinitions, FormulaFieldDefinition), which no package serves.
// It keeps what the program puts in a report (the .rpt name, formula texts, data tables); it reads no .rpt file
// and computes nothing.
using System;
using System.Collections.Generic;
using System.Data;

namespace CrystalDecisions { }
namespace CrystalDecisions.Shared { }
namespace CrystalDecisions.CrystalReports { }
namespace CrystalDecisions.Windows { }

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        internal string Name = "";
        internal DataTable Table;
        private readonly Subreports subreports = new Subreports();
        private readonly DataDefinition dataDefinition = new DataDefinition();

        public void Load(string filename)
        {
            string[] parts = filename.Replace('\\', '/').Split('/');
            Name = parts[parts.Length - 1];
        }

        public void SetDataSource(DataTable dataTable) { Table = dataTable; }

        public ReportDocument OpenSubreport(string subreportName) { return subreports[subreportName]; }

        public Subreports Subreports { get { return subreports; } }

        public DataDefinition DataDefinition { get { return dataDefinition; } }
    }

    public class Subreports
    {
        internal readonly List<ReportDocument> List = new List<ReportDocument>();

        public ReportDocument this[string name]
        {
            get
            {
                ReportDocument sub = List.Find(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
                // An unknown name adds an empty subreport here; Crystal Reports raises an
                // exception for a subreport the report does not contain.
                if (sub == null) { sub = new ReportDocument(); sub.Name = name; List.Add(sub); }
                return sub;
            }
        }
    }

    public class DataDefinition
    {
        private readonly FormulaFieldDefinitions formulaFields = new FormulaFieldDefinitions();
        public FormulaFieldDefinitions FormulaFields { get { return formulaFields; } }
    }

    public class FormulaFieldDefinitions
    {
        internal readonly List<FormulaFieldDefinition> List = new List<FormulaFieldDefinition>();

        public FormulaFieldDefinition this[string name]
        {
            get
            {
                FormulaFieldDefinition field = List.Find(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
                // An unknown formula name adds a new field here; Crystal Reports raises an invalid
                // index exception instead.
                if (field == null) { field = new FormulaFieldDefinition(); field.Name = name; List.Add(field); }
                return field;
            }
        }
    }

    public class FormulaFieldDefinition
    {
        internal string Name;
        public string Text { get; set; }
    }
}
