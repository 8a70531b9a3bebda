namespace Support
{
    internal sealed class EmployeeHolder
    {
        /// <summary>
        /// The record EmployeeService hands back when the service call fails. Like the other
        /// holders it is one static field shared by every request; nothing fills it, so it is null.
        /// </summary>
        internal static global::Dalnoro.SharedConcepts.Dto.DtoEmployee Employee;
    }
}
