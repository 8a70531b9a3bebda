/*
 * Declares an empty marker attribute that carries no data.
 */
using System;

namespace Dalnoro.Web
{
    /// <summary>
    /// Only properties may carry it; other targets fail to compile.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreMappingAttribute : Attribute
    {
    }        
}
