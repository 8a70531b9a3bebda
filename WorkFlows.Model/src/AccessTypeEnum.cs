namespace WorkFlows.Model
{
    /// <summary>
    /// Values are explicit and out of declaration order, so the numbers, not the order, are what
    /// matter.
    /// </summary>
    public enum AccessTypeEnum
    {
        Admin = 3,
        Manager = 1,
        Supervisor = 2,
        Employee = 0 ,
        Unknown = 4 ,
        Substitute = 5,
        Warden = 6, 
        //برای مشاهده کامل درختواره مجوزها
        PrintViewer = 7,
        //برای مشاهده در هیکام فعالیت کاربران بازرسی با سطح دسترسی ادمین
        AdminUser= 8
    }
}
