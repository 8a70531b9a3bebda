namespace Dalnoro.SharedConcepts.Resources {
    
    
    /// <summary>
    ///  A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class ServiceNameResource {

        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد سفیدخوان های مجاز از سرور برای بخش.
        /// </summary>
        public static string DeviceSpecialCardGetCount {
            get {
                return ResourceManager.GetString("DeviceSpecialCardGetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت لیست سفیدخوان های مجاز از سرور برای بخش.
        /// </summary>
        public static string DeviceSpecialCardGetList {
            get {
                return ResourceManager.GetString("DeviceSpecialCardGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to تست اتصال.
        /// </summary>
        public static string DeviceTestConnection {
            get {
                return ResourceManager.GetString("DeviceTestConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to انتقال کاربران بین بخش ها.
        /// </summary>
        public static string DeviceTransferUserBetweenDevices {
            get {
                return ResourceManager.GetString("DeviceTransferUserBetweenDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to اصلاح گروه نام کاربر.
        /// </summary>
        public static string EmpGrpChangeGroupOfEmployee {
            get {
                return ResourceManager.GetString("EmpGrpChangeGroupOfEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to آمار گروه های نام کاربر.
        /// </summary>
        public static string EmpGrpChangeGroupStatistics {
            get {
                return ResourceManager.GetString("EmpGrpChangeGroupStatistics", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to تغییر گروه نام کاربر در بازه.
        /// </summary>
        public static string EmpGrpChangeInInterval {
            get {
                return ResourceManager.GetString("EmpGrpChangeInInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to حذف گروه نام کاربر.
        /// </summary>
        public static string EmpGrpDelete {
            get {
                return ResourceManager.GetString("EmpGrpDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد رکورد‌های گروه‌های نام کاربر.
        /// </summary>
        public static string EmpGrpsGetCount {
            get {
                return ResourceManager.GetString("EmpGrpsGetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت گروه های نام کاربر در بازه.
        /// </summary>
        public static string EmpGrpsGetInInterval {
            get {
                return ResourceManager.GetString("EmpGrpsGetInInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت لیست گروه‌های نام کاربر.
        /// </summary>
        public static string EmpGrpsGetList {
            get {
                return ResourceManager.GetString("EmpGrpsGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت لیست گروه‌های نام کاربر های توسعه داده شده.
        /// </summary>
        public static string EmpGrpsGetListExtendedInfo {
            get {
                return ResourceManager.GetString("EmpGrpsGetListExtendedInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to افزودن نام کاربر.
        /// </summary>
        public static string EmployeeAdd {
            get {
                return ResourceManager.GetString("EmployeeAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی بخش.
        /// </summary>
        public static string EmployeeBulkSaveForDevice {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی ثبت استعلاجی.
        /// </summary>
        public static string EmployeeBulkSaveForEmpYearSpec {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForEmpYearSpec", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی تاریخ پایان کارکرد.
        /// </summary>
        public static string EmployeeBulkSaveForEndDate {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی ثبت استحقاقی عضو اصلی.
        /// </summary>
        public static string EmployeeBulkSaveForEstehSaveMain {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForEstehSaveMain", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی ثبت فیکس کار ساعتی.
        /// </summary>
        public static string EmployeeBulkSaveForFixKar {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForFixKar", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی اطلاعات شناور.
        /// </summary>
        public static string EmployeeBulkSaveForFloatingInformation {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForFloatingInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی اطلاعات شناور.
        /// </summary>
        public static string EmployeeBulkSaveForFloatingType {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForFloatingType", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی واحد بودن مجموع بهره وری و مجموع کسر استحهاقی در 5 روز قبل.
        /// </summary>
        public static string EmployeeBulkSaveForIsUniqueProductivity {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForIsUniqueProductivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی ثبت جابران استحقاقی.
        /// </summary>
        public static string EmployeeBulkSaveForJobran {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForJobran", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی ثبت جریمه مازاد و  کسر استحقاقی.
        /// </summary>
        public static string EmployeeBulkSaveForMazadAndKasrEsth {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForMazadAndKasrEsth", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی ثبت نبات استحقاقی.
        /// </summary>
        public static string EmployeeBulkSaveForPeldavia {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForPeldavia", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی ثبت محدودیت مازاد.
        /// </summary>
        public static string EmployeeBulkSaveForOversLimitation {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForOversLimitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی ثبت بهره‌وری و کسر استحقاقی.
        /// </summary>
        public static string EmployeeBulkSaveForProductivityAndKasrEsth {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForProductivityAndKasrEsth", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت انبوه نام کاربران بر روی فعال بودن و اعمال سیستمی.
        /// </summary>
        public static string EmployeeBulkSaveForSysActive {
            get {
                return ResourceManager.GetString("EmployeeBulkSaveForSysActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to جابجایی شیفت نام کاربران در بازه برای کارمندان خصوصی.
        /// </summary>
        public static string EmployeeChangeShiftForOnlySelfPersonnel {
            get {
                return ResourceManager.GetString("EmployeeChangeShiftForOnlySelfPersonnel", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to جابجایی شیفت نام کاربران در بازه.
        /// </summary>
        public static string EmployeeChangeShiftOfPersonel {
            get {
                return ResourceManager.GetString("EmployeeChangeShiftOfPersonel", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to بررسی وجود کد ملی در بانک اطلاعاتی.
        /// </summary>
        public static string EmployeeCheckIdExistent {
            get {
                return ResourceManager.GetString("EmployeeCheckIdExistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to بررسی وجود شماره پرسنلی در بانک اطلاعاتی.
        /// </summary>
        public static string EmployeeCheckPersNumberExistent {
            get {
                return ResourceManager.GetString("EmployeeCheckPersNumberExistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to کپی ثبت استعلاجی به ماه جدید.
        /// </summary>
        public static string EmployeeCopyEmpYearSpecToNewMonth {
            get {
                return ResourceManager.GetString("EmployeeCopyEmpYearSpecToNewMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to آمار روزهای نام کاربران در گروه.
        /// </summary>
        public static string EmployeeDaysInGroupStatistics {
            get {
                return ResourceManager.GetString("EmployeeDaysInGroupStatistics", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to حذف فایل کاربر.
        /// </summary>
        public static string EmployeeDeleteFile {
            get {
                return ResourceManager.GetString("EmployeeDeleteFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to اصلاح نام کاربر.
        /// </summary>
        public static string EmployeeEdit {
            get {
                return ResourceManager.GetString("EmployeeEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد رکورد‌های نام کاربران توسعه داده شده.
        /// </summary>
        public static string EmployeeExtendedInfoGetCount {
            get {
                return ResourceManager.GetString("EmployeeExtendedInfoGetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت لیست کاربران توسعه داده شده.
        /// </summary>
        public static string EmployeeExtendedInfoGetList {
            get {
                return ResourceManager.GetString("EmployeeExtendedInfoGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت لیست عکس کاربران.
        /// </summary>
        public static string EmployeeExtendedInfoGetListForImage {
            get {
                return ResourceManager.GetString("EmployeeExtendedInfoGetListForImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت لیست عکس و تصویر مصغر کاربران.
        /// </summary>
        public static string EmployeeExtendedInfoGetListForImageAndThumbnail {
            get {
                return ResourceManager.GetString("EmployeeExtendedInfoGetListForImageAndThumbnail", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت لیست تصاویر امضا عکس کاربران.
        /// </summary>
        public static string EmployeeExtendedInfoGetListForSignatureImg {
            get {
                return ResourceManager.GetString("EmployeeExtendedInfoGetListForSignatureImg", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت لیست تصویر مصغر کاربران.
        /// </summary>
        public static string EmployeeExtendedInfoGetListForThumbnail {
            get {
                return ResourceManager.GetString("EmployeeExtendedInfoGetListForThumbnail", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت عکس و تصویر مصغر کاربران.
        /// </summary>
        public static string EmployeeExtendedInfoSaveForImageAndThumbnail {
            get {
                return ResourceManager.GetString("EmployeeExtendedInfoSaveForImageAndThumbnail", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ثبت تصویر امضا عکس کاربران.
        /// </summary>
        public static string EmployeeExtendedInfoSaveForSignatureImg {
            get {
                return ResourceManager.GetString("EmployeeExtendedInfoSaveForSignatureImg", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت فایل کاربر.
        /// </summary>
        public static string EmployeeFileGetEmployeeFile {
            get {
                return ResourceManager.GetString("EmployeeFileGetEmployeeFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت فایل‌ها و پست الکترونیکی کاربر.
        /// </summary>
        public static string EmployeeFileGetFilesAndEmailInfo {
            get {
                return ResourceManager.GetString("EmployeeFileGetFilesAndEmailInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to ارسال فایل کاربر به منظور تکمیل اطلاعات استخدامی به وسیله پست الکترونیکی.
        /// </summary>
        public static string EmployeeFileSendFileByEmail {
            get {
                return ResourceManager.GetString("EmployeeFileSendFileByEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تمام ثبت استعلاجی کاربران.
        /// </summary>
        public static string EmployeeGetAllEmpYearSpec {
            get {
                return ResourceManager.GetString("EmployeeGetAllEmpYearSpec", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد رکورد‌های کاربران.
        /// </summary>
        public static string EmployeeGetCount {
            get {
                return ResourceManager.GetString("EmployeeGetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد رکورد‌های کاربران متعلق به بخش.
        /// </summary>
        public static string EmployeeGetCountForDevice {
            get {
                return ResourceManager.GetString("EmployeeGetCountForDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد رکورد‌های کاربران متعلق به الگو.
        /// </summary>
        public static string EmployeeGetCountForDeviceForTemplate {
            get {
                return ResourceManager.GetString("EmployeeGetCountForDeviceForTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد کاربران با تاریخ پایان کارکرد در بازه.
        /// </summary>
        public static string EmployeeGetCountForEndDate {
            get {
                return ResourceManager.GetString("EmployeeGetCountForEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد ثبت استحقاقی عضو اصلی کاربران.
        /// </summary>
        public static string EmployeeGetCountForEstehSaveMain {
            get {
                return ResourceManager.GetString("EmployeeGetCountForEstehSaveMain", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعدادثبت فیکس کار ساعنی کاربران.
        /// </summary>
        public static string EmployeeGetCountForFixKar {
            get {
                return ResourceManager.GetString("EmployeeGetCountForFixKar", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد رکورد‌های اطلاعات شناور کاربران.
        /// </summary>
        public static string EmployeeGetCountForFloatingInformation {
            get {
                return ResourceManager.GetString("EmployeeGetCountForFloatingInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد نوع اطلاعات شناور  کاربران.
        /// </summary>
        public static string EmployeeGetCountForFloatingType {
            get {
                return ResourceManager.GetString("EmployeeGetCountForFloatingType", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد برای اصلاح ذخیره انبوه نام کاربران بر روی فعال بودن و اعمال سیستمی.
        /// </summary>
        public static string EmployeeGetCountForIsCut {
            get {
                return ResourceManager.GetString("EmployeeGetCountForIsCut", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد برای اصلاح ذخیره انبوه نام کاربران بر روی واحد بودن مجموع بهره وری و مجموع کسر استحهاقی در 5 روز قبل.
        /// </summary>
        public static string EmployeeGetCountForIsUniqueProductivityBulkSave {
            get {
                return ResourceManager.GetString("EmployeeGetCountForIsUniqueProductivityBulkSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد کاربران دارای ثبت جابران استحقاقی.
        /// </summary>
        public static string EmployeeGetCountForJobran {
            get {
                return ResourceManager.GetString("EmployeeGetCountForJobran", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد کاربران دارای ثبت جریمه مازاد و  کسر استحقاقی.
        /// </summary>
        public static string EmployeeGetCountForMazadAndKasrEsth {
            get {
                return ResourceManager.GetString("EmployeeGetCountForMazadAndKasrEsth", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد نام کاربران دارای ثبت جریمه مازاد.
        /// </summary>
        public static string EmployeeGetCountForMazadMor {
            get {
                return ResourceManager.GetString("EmployeeGetCountForMazadMor", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد کاربران دارای ثبت نبات استحقاقی.
        /// </summary>
        public static string EmployeeGetCountForPeldavia {
            get {
                return ResourceManager.GetString("EmployeeGetCountForPeldavia", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد ثبت انبوه محدودیت مازاد کاربران.
        /// </summary>
        public static string EmployeeGetCountForOversLimitation {
            get {
                return ResourceManager.GetString("EmployeeGetCountForOversLimitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد کاربران دارای ثبت بهره‌وری و کسر استحقاقی.
        /// </summary>
        public static string EmployeeGetCountForProductivityAndKasrEsth {
            get {
                return ResourceManager.GetString("EmployeeGetCountForProductivityAndKasrEsth", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد نام کاربران مجدد استخدامی.
        /// </summary>
        public static string EmployeeGetCountForReemployment {
            get {
                return ResourceManager.GetString("EmployeeGetCountForReemployment", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعدادکاربران فعال و اعمال سیستمی.
        /// </summary>
        public static string EmployeeGetCountForSysActive {
            get {
                return ResourceManager.GetString("EmployeeGetCountForSysActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد رکورد‌های کاربران بدون آمار غیبت و اضافه کاری.
        /// </summary>
        public static string EmployeeGetCountNotSysActiveApplied {
            get {
                return ResourceManager.GetString("EmployeeGetCountNotSysActiveApplied", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد رکورد‌های کاربران بدون فیلتر.
        /// </summary>
        public static string EmployeeGetCountWithNoFilter {
            get {
                return ResourceManager.GetString("EmployeeGetCountWithNoFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد رکورد‌های کاربران براساس فیلتر خلاصه.
        /// </summary>
        public static string EmployeeGetCountWithSummaryPredicate {
            get {
                return ResourceManager.GetString("EmployeeGetCountWithSummaryPredicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تعداد رکورد‌های کاربران براساس فیلتر خلاصه و بصورت بدون فیلتر.
        /// </summary>
        public static string EmployeeGetCountWithSummaryPredicateWithNoFilter {
            get {
                return ResourceManager.GetString("EmployeeGetCountWithSummaryPredicateWithNoFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت داده های روزانه کاربران.
        /// </summary>
        public static string EmployeeGetDayRelatedData {
            get {
                return ResourceManager.GetString("EmployeeGetDayRelatedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت داده های روزانه کاربران با تنظیمات کاربران.
        /// </summary>
        public static string EmployeeGetDayRelatedDataWithConfig {
            get {
                return ResourceManager.GetString("EmployeeGetDayRelatedDataWithConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت داده های روزانه کاربران بدون مازاد و ثبت استعلاجی.
        /// </summary>
        public static string EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec {
            get {
                return ResourceManager.GetString("EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت سوابق کاری کاربر.
        /// </summary>
        public static string EmployeeGetEmploymentHistory {
            get {
                return ResourceManager.GetString("EmployeeGetEmploymentHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to دریافت تفاوت سوابق کاری کاربر.
        /// </summary>
        public static string EmployeeGetEmploymentIsCutHistory {
            get {
                return ResourceManager.GetString("EmployeeGetEmploymentIsCutHistory", resourceCulture);
            }
        }
    }
}
