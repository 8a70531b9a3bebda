using System;

namespace Support
{
    /// <summary>
    /// Marks a display text (days, hours, minutes) whose value is the minutes held by the property
    /// named in SourcePropertyName.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    internal class SourceInMinutesAttribute : Attribute
    {
        public string SourcePropertyName { get; set; }
    }
}
