// Stand-in for the Stimulsoft report engine (dictionary of variables), see StiReport.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Stimulsoft.Report.Dictionary
{
    public class StiVariable
    {
        public StiVariable() { }
        public StiVariable(string name) { Name = name; Alias = name; }
        public StiVariable(string name, string value) : this(name) { Value = value; }
        public string Name { get; set; }
        public string Alias { get; set; }
        public string Value { get; set; }
    }

    public class StiVariablesCollection : IEnumerable<StiVariable>
    {
        readonly List<StiVariable> items = new List<StiVariable>();

        /// <summary>A variable by name, or null when the report does not declare it.</summary>
        public StiVariable this[string name]
        {
            get { return items.FirstOrDefault(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
        public int Count { get { return items.Count; } }
        public void Add(StiVariable variable) { items.Add(variable); }
        public void Add(string name, object value) { items.Add(new StiVariable(name, value == null ? null : value.ToString())); }
        public bool Contains(string name) { return this[name] != null; }
        public IEnumerator<StiVariable> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class StiDictionary
    {
        readonly StiReport report;

        public StiDictionary(StiReport report)
        {
            this.report = report;
            Variables = new StiVariablesCollection();
        }

        public StiVariablesCollection Variables { get; private set; }

        /// <summary>The names of the data sources registered with the report.</summary>
        public IEnumerable<string> DataSourceNames { get { return report.DataStore.Select(d => d.Key); } }

        /// <summary>Registered data needs no synchronizing in this renderer; kept for callers.</summary>
        public void Synchronize() { }

        internal StiDictionary CloneFor(StiReport owner)
        {
            var copy = new StiDictionary(owner);
            foreach (var v in Variables) copy.Variables.Add(new StiVariable(v.Name, v.Value) { Alias = v.Alias });
            return copy;
        }
    }
}
