namespace Dalnoro.Web
{
    /// <summary>
    /// Numbers the controllers name instead of writing the digit (EmployeeController's "no
    /// employee chosen" id and default flag).
    /// </summary>
    public static class Number_Constants
    {
        public const int Number_0 = 0;
    }
}
