namespace ServiceShared.WcfCustomization
{
    using System;

    /// <summary>
    /// Marks an operation that UserMessageInspector lets through without the user headers
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class AnnonymousOperationAttribute : Attribute
    {
    }
}
