namespace Resources {
    /// <summary>
    ///   Provides access to a strongly typed resource class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Resource", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to دسترسی به عملیات ها.
        /// </summary>
        internal static string AccessToActions {
            get {
                return ResourceManager.GetString("AccessToActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to دسترسی به کارمندان.
        /// </summary>
        internal static string AccessToEmployee {
            get {
                return ResourceManager.GetString("AccessToEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to دسترسی به بخشها.
        /// </summary>
        internal static string AccessToSection {
            get {
                return ResourceManager.GetString("AccessToSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مدیر.
        /// </summary>
        internal static string Admin {
            get {
                return ResourceManager.GetString("Admin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to همه بخشها.
        /// </summary>
        internal static string AllSections {
            get {
                return ResourceManager.GetString("AllSections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to همیشه.
        /// </summary>
        internal static string Always {
            get {
                return ResourceManager.GetString("Always", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بازگشت.
        /// </summary>
        internal static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Captcha.
        /// </summary>
        internal static string Captcha {
            get {
                return ResourceManager.GetString("Captcha", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تغییر رمز عبور.
        /// </summary>
        internal static string ChangePass {
            get {
                return ResourceManager.GetString("ChangePass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تایید.
        /// </summary>
        internal static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تایید ترمیم کارتابل.
        /// </summary>
        internal static string ConfirmRepairKartable {
            get {
                return ResourceManager.GetString("ConfirmRepairKartable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تاریخ.
        /// </summary>
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تعریف چاپگر احکام.
        /// </summary>
        internal static string DefineSentencePrinter {
            get {
                return ResourceManager.GetString("DefineSentencePrinter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تعریف کاربر کارتابل.
        /// </summary>
        internal static string DefineSpecialKartabl {
            get {
                return ResourceManager.GetString("DefineSpecialKartabl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تعریف سرپرست اداری دفتر.
        /// </summary>
        internal static string DefineSupervisor {
            get {
                return ResourceManager.GetString("DefineSupervisor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تعریف نگهبان.
        /// </summary>
        internal static string DefineWarden {
            get {
                return ResourceManager.GetString("DefineWarden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to قطع اتصال سرور.
        /// </summary>
        internal static string DisconnectServer {
            get {
                return ResourceManager.GetString("DisconnectServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to افزودن مجدد.
        /// </summary>
        internal static string DoAdd {
            get {
                return ResourceManager.GetString("DoAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to افزودن انتخاب شده ها.
        /// </summary>
        internal static string DoAddSelected {
            get {
                return ResourceManager.GetString("DoAddSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حذف.
        /// </summary>
        internal static string DoDelete {
            get {
                return ResourceManager.GetString("DoDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حذف اننخاب شده ها.
        /// </summary>
        internal static string DoDeleteSelected {
            get {
                return ResourceManager.GetString("DoDeleteSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست کارمندان.
        /// </summary>
        internal static string EmployeeList {
            get {
                return ResourceManager.GetString("EmployeeList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to شماره پرسنلی.
        /// </summary>
        internal static string EmpNo {
            get {
                return ResourceManager.GetString("EmpNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تاریخ پایان.
        /// </summary>
        internal static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to كد امنيتي اشتباه است.
        /// </summary>
        internal static string ErrCaptcha {
            get {
                return ResourceManager.GetString("ErrCaptcha", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to پيغام.
        /// </summary>
        internal static string ErrorName {
            get {
                return ResourceManager.GetString("ErrorName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to منبع.
        /// </summary>
        internal static string ErrorSource {
            get {
                return ResourceManager.GetString("ErrorSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نوع خطا.
        /// </summary>
        internal static string ErrorType {
            get {
                return ResourceManager.GetString("ErrorType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نام خطا.
        /// </summary>
        internal static string ErrorTypeName {
            get {
                return ResourceManager.GetString("ErrorTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to شماره سریال نا معتبر می باشد.
        /// </summary>
        internal static string ErrSerial {
            get {
                return ResourceManager.GetString("ErrSerial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نام کاربری یا رمز عبور نا معتبر می باشد.
        /// </summary>
        internal static string ErrUserNameAndPass {
            get {
                return ResourceManager.GetString("ErrUserNameAndPass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to خروج.
        /// </summary>
        internal static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نام خانوادگی.
        /// </summary>
        internal static string Family {
            get {
                return ResourceManager.GetString("Family", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اول.
        /// </summary>
        internal static string First {
            get {
                return ResourceManager.GetString("First", resourceCulture);
            }
        }
        
        internal static string Have {
            get {
                return ResourceManager.GetString("Have", resourceCulture);
            }
        }
        
        internal static string HaveManager {
            get {
                return ResourceManager.GetString("HaveManager", resourceCulture);
            }
        }
        
        internal static string HaventManager {
            get {
                return ResourceManager.GetString("HaventManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to کارتابل وارده.
        /// </summary>
        internal static string Inbox {
            get {
                return ResourceManager.GetString("Inbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نمايش اضافات.
        /// </summary>
        internal static string IsShowOvers {
            get {
                return ResourceManager.GetString("IsShowOvers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نمايش درخواست ها.
        /// </summary>
        internal static string IsShowRequest {
            get {
                return ResourceManager.GetString("IsShowRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نمايش بازبيني.
        /// </summary>
        internal static string IsShowReview {
            get {
                return ResourceManager.GetString("IsShowReview", resourceCulture);
            }
        }
        
        internal static string JustShift {
            get {
                return ResourceManager.GetString("JustShift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to آخر.
        /// </summary>
        internal static string Last {
            get {
                return ResourceManager.GetString("Last", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اختیارات مدیر.
        /// </summary>
        internal static string LimitManager {
            get {
                return ResourceManager.GetString("LimitManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ورود.
        /// </summary>
        internal static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        internal static string Manager {
            get {
                return ResourceManager.GetString("Manager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نام مدیر.
        /// </summary>
        internal static string ManagerName {
            get {
                return ResourceManager.GetString("ManagerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نام.
        /// </summary>
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بعدی.
        /// </summary>
        internal static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to امکان دسترسی به بخش مورد نظر نمی باشد.
        /// </summary>
        internal static string NotAccess {
            get {
                return ResourceManager.GetString("NotAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اطلاع رسانی.
        /// </summary>
        internal static string Notification {
            get {
                return ResourceManager.GetString("Notification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to موردی جهت حذف وجود ندارد.
        /// </summary>
        internal static string NotSelectedEmployeeList {
            get {
                return ResourceManager.GetString("NotSelectedEmployeeList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ناموفق.
        /// </summary>
        internal static string NotSuccessful {
            get {
                return ResourceManager.GetString("NotSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to شماره.
        /// </summary>
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to رمز عبور.
        /// </summary>
        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لطفا مورد را انتخاب نمائید.
        /// </summary>
        internal static string PleaseSelection {
            get {
                return ResourceManager.GetString("PleaseSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to قبلی.
        /// </summary>
        internal static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to رده.
        /// </summary>
        internal static string Rade {
            get {
                return ResourceManager.GetString("Rade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ترمیم کارتابل.
        /// </summary>
        internal static string RepairKartable {
            get {
                return ResourceManager.GetString("RepairKartable", resourceCulture);
            }
        }
        
        internal static string Request {
            get {
                return ResourceManager.GetString("Request", resourceCulture);
            }
        }
        
        internal static string SaveData {
            get {
                return ResourceManager.GetString("SaveData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to جستجو.
        /// </summary>
        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to شماره بخش.
        /// </summary>
        internal static string SecNo {
            get {
                return ResourceManager.GetString("SecNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بخش.
        /// </summary>
        internal static string Section {
            get {
                return ResourceManager.GetString("Section", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست بخشها.
        /// </summary>
        internal static string SectionList {
            get {
                return ResourceManager.GetString("SectionList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to انتخاب.
        /// </summary>
        internal static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست کارمندان انتخاب شده.
        /// </summary>
        internal static string SelectedEmployeeList {
            get {
                return ResourceManager.GetString("SelectedEmployeeList", resourceCulture);
            }
        }
        
        internal static string SentencePrinter {
            get {
                return ResourceManager.GetString("SentencePrinter", resourceCulture);
            }
        }
        
        internal static string SentencePrinterList {
            get {
                return ResourceManager.GetString("SentencePrinterList", resourceCulture);
            }
        }
        
        internal static string SentencePrinterSetting {
            get {
                return ResourceManager.GetString("SentencePrinterSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to کارتابل ویژه.
        /// </summary>
        internal static string SpecialKartabl {
            get {
                return ResourceManager.GetString("SpecialKartabl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست کارتابل ویژه.
        /// </summary>
        internal static string SpecialKartablList {
            get {
                return ResourceManager.GetString("SpecialKartablList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تنظیمات کارتابل ویژه.
        /// </summary>
        internal static string SpecialKartablSetting {
            get {
                return ResourceManager.GetString("SpecialKartablSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to پشته کارهای در حال اجرا.
        /// </summary>
        internal static string Stack {
            get {
                return ResourceManager.GetString("Stack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تاریخ شروع.
        /// </summary>
        internal static string StartDate {
            get {
                return ResourceManager.GetString("StartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to موفق.
        /// </summary>
        internal static string Successful {
            get {
                return ResourceManager.GetString("Successful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to سرپرست اداری دفتر.
        /// </summary>
        internal static string Supervisor {
            get {
                return ResourceManager.GetString("Supervisor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست سرپرست های اداری دفتر.
        /// </summary>
        internal static string SupervisorList {
            get {
                return ResourceManager.GetString("SupervisorList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تنظیمات سرپرست های اداری دفتر.
        /// </summary>
        internal static string SupervisorSetting {
            get {
                return ResourceManager.GetString("SupervisorSetting", resourceCulture);
            }
        }
        
        internal static string SystemVersion {
            get {
                return ResourceManager.GetString("SystemVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to زمان.
        /// </summary>
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to کد امنیتی.
        /// </summary>
        internal static string TypeCaptcha {
            get {
                return ResourceManager.GetString("TypeCaptcha", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نام کاربری.
        /// </summary>
        internal static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نگهبان.
        /// </summary>
        internal static string Warden {
            get {
                return ResourceManager.GetString("Warden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست نگهبان ها.
        /// </summary>
        internal static string WardenList {
            get {
                return ResourceManager.GetString("WardenList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تنظیمات نگهبان ها.
        /// </summary>
        internal static string WardenSetting {
            get {
                return ResourceManager.GetString("WardenSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اختیار موقت.
        /// </summary>
        internal static string WF_SetConferment {
            get {
                return ResourceManager.GetString("WF_SetConferment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to دفتر یا بخش تحت اختیار من.
        /// </summary>
        internal static string WF_SetManager {
            get {
                return ResourceManager.GetString("WF_SetManager", resourceCulture);
            }
        }
        
        internal static string Workflow {
            get {
                return ResourceManager.GetString("Workflow", resourceCulture);
            }
        }
    }
}
