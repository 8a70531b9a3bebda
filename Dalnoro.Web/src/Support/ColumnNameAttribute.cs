using System;
using System.ComponentModel;

namespace Support
{
    /// <summary>
    /// Names a model property's column and label by a resource key (often a Properties.Resources
    /// entry); DisplayName is that resource's text, or the key itself when there is none.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class ColumnNameAttribute : DisplayNameAttribute
    {
        public ColumnNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string DisplayName
        {
            get
            {
                var text = Dalnoro.Web.Properties.Resources.ResourceManager.GetString(Name);
                return string.IsNullOrEmpty(text) ? Name : text;
            }
        }
    }
}
