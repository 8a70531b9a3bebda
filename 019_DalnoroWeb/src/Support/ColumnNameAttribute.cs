using System;

namespace Support
{
    /// <summary>
    /// Names the column a model property is shown under in grids and exports; the name is a key
    /// (often a ModelStrings entry) rather than display text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class ColumnNameAttribute : Attribute
    {
        public ColumnNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
