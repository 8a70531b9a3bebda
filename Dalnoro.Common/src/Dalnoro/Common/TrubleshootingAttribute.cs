/*
 * Marks a field, at most once, carrying an IsDay flag set as a named argument.
 */
using System;

namespace Dalnoro.Common
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class TrubleshootingAttribute : Attribute
    {
        public TrubleshootingAttribute()
        {
        }
        
        public bool IsDay { get; set; }
    }
}
