using System;

namespace Dalnoro.Common
{
    /// <summary>
    /// Names the resource that labels an enum member on the web, and its place in lists; read by
    /// EnumHelper.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class WebExpositorAttribute : Attribute
    {
        public string ResourceId { get; set; }
        public int OrderNumber { get; set; }
    }
}
