namespace Dalnoro.Web.Properties {
    
    
    public partial class Resources {

        /// <summary>
        ///   Looks up a localized string similar to گزارش مأموریت.
        /// </summary>
        public static string Menu_121211 {
            get {
                return ResourceManager.GetString("Menu_121211", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اوراق فقدانی.
        /// </summary>
        public static string Menu_121212 {
            get {
                return ResourceManager.GetString("Menu_121212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ارسال اوراق به ادارات.
        /// </summary>
        public static string Menu_121213 {
            get {
                return ResourceManager.GetString("Menu_121213", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حکم مجازات.
        /// </summary>
        public static string Menu_121214 {
            get {
                return ResourceManager.GetString("Menu_121214", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بانک پرسنلی.
        /// </summary>
        public static string Menu_121215 {
            get {
                return ResourceManager.GetString("Menu_121215", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اتوماسیون اداری.
        /// </summary>
        public static string Menu_1214 {
            get {
                return ResourceManager.GetString("Menu_1214", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to امداد و درمان.
        /// </summary>
        public static string Menu_1215 {
            get {
                return ResourceManager.GetString("Menu_1215", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to جنگ روانی رسانه ای.
        /// </summary>
        public static string Menu_13 {
            get {
                return ResourceManager.GetString("Menu_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اطلاعات برون سازمانی.
        /// </summary>
        public static string Menu_1311 {
            get {
                return ResourceManager.GetString("Menu_1311", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to عنوان کتاب.
        /// </summary>
        public static string Menu_131111 {
            get {
                return ResourceManager.GetString("Menu_131111", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to عنوان روزنامه.
        /// </summary>
        public static string Menu_131112 {
            get {
                return ResourceManager.GetString("Menu_131112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to عنوان مجله.
        /// </summary>
        public static string Menu_131113 {
            get {
                return ResourceManager.GetString("Menu_131113", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to عنوان فیلم و مستند.
        /// </summary>
        public static string Menu_131114 {
            get {
                return ResourceManager.GetString("Menu_131114", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to عنوان بازی رایانه ای.
        /// </summary>
        public static string Menu_131115 {
            get {
                return ResourceManager.GetString("Menu_131115", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to عنوان پایگاه خبری.
        /// </summary>
        public static string Menu_131116 {
            get {
                return ResourceManager.GetString("Menu_131116", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست ابزارهای نقس مجازی.
        /// </summary>
        public static string Menu_131117 {
            get {
                return ResourceManager.GetString("Menu_131117", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to عنوان بانک اطلاعات.
        /// </summary>
        public static string Menu_131118 {
            get {
                return ResourceManager.GetString("Menu_131118", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to عنوان اپلیکیشن موبایل.
        /// </summary>
        public static string Menu_131119 {
            get {
                return ResourceManager.GetString("Menu_131119", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اطلاعات درون سازمانی.
        /// </summary>
        public static string Menu_1312 {
            get {
                return ResourceManager.GetString("Menu_1312", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی کتاب.
        /// </summary>
        public static string Menu_131211 {
            get {
                return ResourceManager.GetString("Menu_131211", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی روزنامه.
        /// </summary>
        public static string Menu_131212 {
            get {
                return ResourceManager.GetString("Menu_131212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی مجله.
        /// </summary>
        public static string Menu_131213 {
            get {
                return ResourceManager.GetString("Menu_131213", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی فیلم و مستند.
        /// </summary>
        public static string Menu_131214 {
            get {
                return ResourceManager.GetString("Menu_131214", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی کلیپ.
        /// </summary>
        public static string Menu_131215 {
            get {
                return ResourceManager.GetString("Menu_131215", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی گزارش مستند.
        /// </summary>
        public static string Menu_131216 {
            get {
                return ResourceManager.GetString("Menu_131216", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی بازی رایانه ای.
        /// </summary>
        public static string Menu_131217 {
            get {
                return ResourceManager.GetString("Menu_131217", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی پایگاه خبری.
        /// </summary>
        public static string Menu_131218 {
            get {
                return ResourceManager.GetString("Menu_131218", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی ابزارهای نقس مجازی.
        /// </summary>
        public static string Menu_131219 {
            get {
                return ResourceManager.GetString("Menu_131219", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی فایل های موسیقی.
        /// </summary>
        public static string Menu_131220 {
            get {
                return ResourceManager.GetString("Menu_131220", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی بانک اطلاعاتی.
        /// </summary>
        public static string Menu_131221 {
            get {
                return ResourceManager.GetString("Menu_131221", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی بروشور تبلیغاتی.
        /// </summary>
        public static string Menu_131222 {
            get {
                return ResourceManager.GetString("Menu_131222", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی کاتالوگ تبلیغاتی.
        /// </summary>
        public static string Menu_131223 {
            get {
                return ResourceManager.GetString("Menu_131223", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی خوانبان.
        /// </summary>
        public static string Menu_131224 {
            get {
                return ResourceManager.GetString("Menu_131224", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اطلاعات برای بسیج.
        /// </summary>
        public static string Menu_1313 {
            get {
                return ResourceManager.GetString("Menu_1313", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بسته پادکست.
        /// </summary>
        public static string Menu_131311 {
            get {
                return ResourceManager.GetString("Menu_131311", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بسته بانک صدا.
        /// </summary>
        public static string Menu_131312 {
            get {
                return ResourceManager.GetString("Menu_131312", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بسته مزلف و اینفوگرافی.
        /// </summary>
        public static string Menu_131313 {
            get {
                return ResourceManager.GetString("Menu_131313", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بسته بروشور و کاتالوگ.
        /// </summary>
        public static string Menu_131314 {
            get {
                return ResourceManager.GetString("Menu_131314", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to طرح گرافیکی.
        /// </summary>
        public static string Menu_131315 {
            get {
                return ResourceManager.GetString("Menu_131315", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بسته فیلم.
        /// </summary>
        public static string Menu_131316 {
            get {
                return ResourceManager.GetString("Menu_131316", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بسته کتاب.
        /// </summary>
        public static string Menu_131317 {
            get {
                return ResourceManager.GetString("Menu_131317", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید محتوا.
        /// </summary>
        public static string Menu_1314 {
            get {
                return ResourceManager.GetString("Menu_1314", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to عنوان مقاله.
        /// </summary>
        public static string Menu_131411 {
            get {
                return ResourceManager.GetString("Menu_131411", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to عنوان نکات.
        /// </summary>
        public static string Menu_131412 {
            get {
                return ResourceManager.GetString("Menu_131412", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to عنوان جدول و نمودار.
        /// </summary>
        public static string Menu_131413 {
            get {
                return ResourceManager.GetString("Menu_131413", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید محصول نرم افزاری.
        /// </summary>
        public static string Menu_1315 {
            get {
                return ResourceManager.GetString("Menu_1315", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نرم افزار اندرویدی.
        /// </summary>
        public static string Menu_131511 {
            get {
                return ResourceManager.GetString("Menu_131511", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نرم افزار ios.
        /// </summary>
        public static string Menu_131512 {
            get {
                return ResourceManager.GetString("Menu_131512", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نرم افزار ویندوزی.
        /// </summary>
        public static string Menu_131513 {
            get {
                return ResourceManager.GetString("Menu_131513", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نرم افزار وب.
        /// </summary>
        public static string Menu_131514 {
            get {
                return ResourceManager.GetString("Menu_131514", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ازیز افزار pc.
        /// </summary>
        public static string Menu_131515 {
            get {
                return ResourceManager.GetString("Menu_131515", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مقالات مطالعاتی.
        /// </summary>
        public static string Menu_1316 {
            get {
                return ResourceManager.GetString("Menu_1316", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Menu_131611 {
            get {
                return ResourceManager.GetString("Menu_131611", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Menu_131612 {
            get {
                return ResourceManager.GetString("Menu_131612", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Menu_131613 {
            get {
                return ResourceManager.GetString("Menu_131613", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Menu_131614 {
            get {
                return ResourceManager.GetString("Menu_131614", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Menu_131615 {
            get {
                return ResourceManager.GetString("Menu_131615", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Menu_131616 {
            get {
                return ResourceManager.GetString("Menu_131616", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Menu_131617 {
            get {
                return ResourceManager.GetString("Menu_131617", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نظم و انضباط نظامی.
        /// </summary>
        public static string Menu_1317 {
            get {
                return ResourceManager.GetString("Menu_1317", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اقتداری.
        /// </summary>
        public static string Menu_131711 {
            get {
                return ResourceManager.GetString("Menu_131711", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to سازگاری.
        /// </summary>
        public static string Menu_131712 {
            get {
                return ResourceManager.GetString("Menu_131712", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to انظباط.
        /// </summary>
        public static string Menu_131713 {
            get {
                return ResourceManager.GetString("Menu_131713", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مسئولیت پذیری.
        /// </summary>
        public static string Menu_131714 {
            get {
                return ResourceManager.GetString("Menu_131714", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حقوق محوری.
        /// </summary>
        public static string Menu_131715 {
            get {
                return ResourceManager.GetString("Menu_131715", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to محو خودخواهی.
        /// </summary>
        public static string Menu_131716 {
            get {
                return ResourceManager.GetString("Menu_131716", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to وظیفه محوری.
        /// </summary>
        public static string Menu_131717 {
            get {
                return ResourceManager.GetString("Menu_131717", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to کار گروهی.
        /// </summary>
        public static string Menu_131718 {
            get {
                return ResourceManager.GetString("Menu_131718", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to از خود گذشتگی.
        /// </summary>
        public static string Menu_131719 {
            get {
                return ResourceManager.GetString("Menu_131719", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگاده ایده.
        /// </summary>
        public static string Menu_131811 {
            get {
                return ResourceManager.GetString("Menu_131811", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بارگاه نورپردازی.
        /// </summary>
        public static string Menu_131812 {
            get {
                return ResourceManager.GetString("Menu_131812", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to سایر.
        /// </summary>
        public static string Menu_1319 {
            get {
                return ResourceManager.GetString("Menu_1319", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to سایر کتاب.
        /// </summary>
        public static string Menu_131911 {
            get {
                return ResourceManager.GetString("Menu_131911", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to سایر روزنامه.
        /// </summary>
        public static string Menu_131912 {
            get {
                return ResourceManager.GetString("Menu_131912", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to سایر مجله.
        /// </summary>
        public static string Menu_131913 {
            get {
                return ResourceManager.GetString("Menu_131913", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to سایر وبسایت.
        /// </summary>
        public static string Menu_131914 {
            get {
                return ResourceManager.GetString("Menu_131914", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to سایر بازی.
        /// </summary>
        public static string Menu_131915 {
            get {
                return ResourceManager.GetString("Menu_131915", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to سایر برنامه.
        /// </summary>
        public static string Menu_131916 {
            get {
                return ResourceManager.GetString("Menu_131916", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to سایر موسیقی.
        /// </summary>
        public static string Menu_131917 {
            get {
                return ResourceManager.GetString("Menu_131917", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بسیج و پشتیبانی.
        /// </summary>
        public static string Menu_14 {
            get {
                return ResourceManager.GetString("Menu_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اطلاعات بسیج.
        /// </summary>
        public static string Menu_1411 {
            get {
                return ResourceManager.GetString("Menu_1411", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اطلاعات حمایت خانواده.
        /// </summary>
        public static string Menu_1412 {
            get {
                return ResourceManager.GetString("Menu_1412", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to فرستاده شده
        /// </summary>
        public static string Menu_1413 {
            get {
                return ResourceManager.GetString("Menu_1413", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to إرسال وارده شده
        /// </summary>
        public static string Menu_1414 {
            get {
                return ResourceManager.GetString("Menu_1414", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تائید اسناد شده
        /// </summary>
        public static string Menu_1415 {
            get {
                return ResourceManager.GetString("Menu_1415", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اطلاعات حمایت معنوی.
        /// </summary>
        public static string Menu_1416 {
            get {
                return ResourceManager.GetString("Menu_1416", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to دستچين قسمت موضوع.
        /// </summary>
        public static string Menu_1417 {
            get {
                return ResourceManager.GetString("Menu_1417", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to سطح بندی مخاطبین.
        /// </summary>
        public static string Menu_1418 {
            get {
                return ResourceManager.GetString("Menu_1418", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to گزارشات مخاطبین.
        /// </summary>
        public static string Menu_1419 {
            get {
                return ResourceManager.GetString("Menu_1419", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to گروهبندی مخاطبین.
        /// </summary>
        public static string Menu_1420 {
            get {
                return ResourceManager.GetString("Menu_1420", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to گزارشات.
        /// </summary>
        public static string Menu_15 {
            get {
                return ResourceManager.GetString("Menu_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست درخوایت ها.
        /// </summary>
        public static string Menu_1511 {
            get {
                return ResourceManager.GetString("Menu_1511", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست مخاطبین.
        /// </summary>
        public static string Menu_1512 {
            get {
                return ResourceManager.GetString("Menu_1512", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست اعتبارات.
        /// </summary>
        public static string Menu_1513 {
            get {
                return ResourceManager.GetString("Menu_1513", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to چارت رائه خدمت.
        /// </summary>
        public static string Menu_1514 {
            get {
                return ResourceManager.GetString("Menu_1514", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مدیریت.
        /// </summary>
        public static string Menu_16 {
            get {
                return ResourceManager.GetString("Menu_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مدیریت پایگاه.
        /// </summary>
        public static string Menu_1611 {
            get {
                return ResourceManager.GetString("Menu_1611", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مدیریت مخاطبین.
        /// </summary>
        public static string Menu_1612 {
            get {
                return ResourceManager.GetString("Menu_1612", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مدیریت کاربران.
        /// </summary>
        public static string Menu_1613 {
            get {
                return ResourceManager.GetString("Menu_1613", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مدیریت پست الکترونیکی.
        /// </summary>
        public static string Menu_1614 {
            get {
                return ResourceManager.GetString("Menu_1614", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مدیریت رویداد.
        /// </summary>
        public static string Menu_1615 {
            get {
                return ResourceManager.GetString("Menu_1615", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to دریافت کننده صوت پیامک.
        /// </summary>
        public static string Menu_1616 {
            get {
                return ResourceManager.GetString("Menu_1616", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to رویداد.
        /// </summary>
        public static string Menu_1617 {
            get {
                return ResourceManager.GetString("Menu_1617", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تابلو نمایش.
        /// </summary>
        public static string Menu_1618 {
            get {
                return ResourceManager.GetString("Menu_1618", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مدیریت اعتبارات.
        /// </summary>
        public static string Menu_1620 {
            get {
                return ResourceManager.GetString("Menu_1620", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تفکیک بر اساس مراکز.
        /// </summary>
        public static string Menu_1621 {
            get {
                return ResourceManager.GetString("Menu_1621", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to درج موضوع جدید.
        /// </summary>
        public static string Menu_1622 {
            get {
                return ResourceManager.GetString("Menu_1622", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ویرایش موضوع.
        /// </summary>
        public static string Menu_1623 {
            get {
                return ResourceManager.GetString("Menu_1623", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حذف موضوع.
        /// </summary>
        public static string Menu_1624 {
            get {
                return ResourceManager.GetString("Menu_1624", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to افرودن کاربر.
        /// </summary>
        public static string Menu_1625 {
            get {
                return ResourceManager.GetString("Menu_1625", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to سرمایه گذاری در محیط مجازی.
        /// </summary>
        public static string Menu_1626 {
            get {
                return ResourceManager.GetString("Menu_1626", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to رنگ متون.
        /// </summary>
        public static string Menu_1630 {
            get {
                return ResourceManager.GetString("Menu_1630", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to دسترسی به منوها.
        /// </summary>
        public static string Menu_1631 {
            get {
                return ResourceManager.GetString("Menu_1631", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تامین فضای مجازی.
        /// </summary>
        public static string Menu_17 {
            get {
                return ResourceManager.GetString("Menu_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to درج محتوا جدید.
        /// </summary>
        public static string Menu_1711 {
            get {
                return ResourceManager.GetString("Menu_1711", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تفکیک بر اساس مراکز.
        /// </summary>
        public static string Menu_1712 {
            get {
                return ResourceManager.GetString("Menu_1712", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ویرایش محتوا.
        /// </summary>
        public static string Menu_1713 {
            get {
                return ResourceManager.GetString("Menu_1713", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حذف محتوا.
        /// </summary>
        public static string Menu_1714 {
            get {
                return ResourceManager.GetString("Menu_1714", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اطلاعات رسمی.
        /// </summary>
        public static string Menu_1715 {
            get {
                return ResourceManager.GetString("Menu_1715", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to اطلاع پایگاه.
        /// </summary>
        public static string Menu_18 {
            get {
                return ResourceManager.GetString("Menu_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست کاربران.
        /// </summary>
        public static string Menu_1811 {
            get {
                return ResourceManager.GetString("Menu_1811", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست راهکارها.
        /// </summary>
        public static string Menu_1812 {
            get {
                return ResourceManager.GetString("Menu_1812", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست اعتبارات.
        /// </summary>
        public static string Menu_1813 {
            get {
                return ResourceManager.GetString("Menu_1813", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست موضوعات.
        /// </summary>
        public static string Menu_1814 {
            get {
                return ResourceManager.GetString("Menu_1814", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست فضاهای مجازی.
        /// </summary>
        public static string Menu_1815 {
            get {
                return ResourceManager.GetString("Menu_1815", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست محتواهای تولید شده.
        /// </summary>
        public static string Menu_1816 {
            get {
                return ResourceManager.GetString("Menu_1816", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to چک لیست جنگ روانی.
        /// </summary>
        public static string Menu_1817 {
            get {
                return ResourceManager.GetString("Menu_1817", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to پادداشت های روزانه.
        /// </summary>
        public static string Menu_1818 {
            get {
                return ResourceManager.GetString("Menu_1818", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تعداد مورد استفاده محتواها.
        /// </summary>
        public static string Menu_1819 {
            get {
                return ResourceManager.GetString("Menu_1819", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست موضوعات درخواستی.
        /// </summary>
        public static string Menu_1820 {
            get {
                return ResourceManager.GetString("Menu_1820", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست کاربران معرفی شده.
        /// </summary>
        public static string Menu_1821 {
            get {
                return ResourceManager.GetString("Menu_1821", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مستندسازی.
        /// </summary>
        public static string Menu_19 {
            get {
                return ResourceManager.GetString("Menu_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to فیلم های لوکیشن.
        /// </summary>
        public static string Menu_1911 {
            get {
                return ResourceManager.GetString("Menu_1911", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to فیلم های مصاحبه.
        /// </summary>
        public static string Menu_1912 {
            get {
                return ResourceManager.GetString("Menu_1912", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to کارت محور.
        /// </summary>
        public static string Menu_20 {
            get {
                return ResourceManager.GetString("Menu_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to افرودن موضوع کارت.
        /// </summary>
        public static string Menu_2011 {
            get {
                return ResourceManager.GetString("Menu_2011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بایگانی کارت های ارسال شده.
        /// </summary>
        public static string Menu_2012 {
            get {
                return ResourceManager.GetString("Menu_2012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to فعالیت کنشی.
        /// </summary>
        public static string Menu_2013 {
            get {
                return ResourceManager.GetString("Menu_2013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید فایل اندورید.
        /// </summary>
        public static string Menu_201311 {
            get {
                return ResourceManager.GetString("Menu_201311", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید فایل صوتی.
        /// </summary>
        public static string Menu_201312 {
            get {
                return ResourceManager.GetString("Menu_201312", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید فایل پاورپوینت.
        /// </summary>
        public static string Menu_201313 {
            get {
                return ResourceManager.GetString("Menu_201313", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید فایل پوستر.
        /// </summary>
        public static string Menu_201314 {
            get {
                return ResourceManager.GetString("Menu_201314", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید فایل تصویری.
        /// </summary>
        public static string Menu_201315 {
            get {
                return ResourceManager.GetString("Menu_201315", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید فایل شناسایی.
        /// </summary>
        public static string Menu_201316 {
            get {
                return ResourceManager.GetString("Menu_201316", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید فایل ip.
        /// </summary>
        public static string Menu_201317 {
            get {
                return ResourceManager.GetString("Menu_201317", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید محتوا تصویر (به مناسبت).
        /// </summary>
        public static string Menu_201318 {
            get {
                return ResourceManager.GetString("Menu_201318", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید فایل خود خوان.
        /// </summary>
        public static string Menu_201319 {
            get {
                return ResourceManager.GetString("Menu_201319", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید فایل موشن گرافی.
        /// </summary>
        public static string Menu_201320 {
            get {
                return ResourceManager.GetString("Menu_201320", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید محتوا نکته.
        /// </summary>
        public static string Menu_201321 {
            get {
                return ResourceManager.GetString("Menu_201321", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید محتوا نمودار.
        /// </summary>
        public static string Menu_201322 {
            get {
                return ResourceManager.GetString("Menu_201322", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید محتوا مقاله.
        /// </summary>
        public static string Menu_201323 {
            get {
                return ResourceManager.GetString("Menu_201323", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید محتوا پسنت.
        /// </summary>
        public static string Menu_201324 {
            get {
                return ResourceManager.GetString("Menu_201324", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید فایل ویدئو.
        /// </summary>
        public static string Menu_201325 {
            get {
                return ResourceManager.GetString("Menu_201325", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تولید فایل وب.
        /// </summary>
        public static string Menu_201326 {
            get {
                return ResourceManager.GetString("Menu_201326", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to چک لیست.
        /// </summary>
        public static string Menu_2014 {
            get {
                return ResourceManager.GetString("Menu_2014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to دریافت کارت.
        /// </summary>
        public static string Menu_2015 {
            get {
                return ResourceManager.GetString("Menu_2015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to بازگشت کارت.
        /// </summary>
        public static string Menu_2016 {
            get {
                return ResourceManager.GetString("Menu_2016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to لیست کارت های سازمان.
        /// </summary>
        public static string Menu_21 {
            get {
                return ResourceManager.GetString("Menu_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to کارت های فقدانی.
        /// </summary>
        public static string Menu_2111 {
            get {
                return ResourceManager.GetString("Menu_2111", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to گزارش نامه های ارسالی.
        /// </summary>
        public static string Menu_2112 {
            get {
                return ResourceManager.GetString("Menu_2112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to گزارش نامه های واردشده.
        /// </summary>
        public static string Menu_2113 {
            get {
                return ResourceManager.GetString("Menu_2113", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to کالبد شکافی.
        /// </summary>
        public static string Menu_2114 {
            get {
                return ResourceManager.GetString("Menu_2114", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to کارت های نصب شده.
        /// </summary>
        public static string Menu_2115 {
            get {
                return ResourceManager.GetString("Menu_2115", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ادغام با.
        /// </summary>
        public static string MergeWith {
            get {
                return ResourceManager.GetString("MergeWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ادغام.
        /// </summary>
        public static string Merging {
            get {
                return ResourceManager.GetString("Merging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to نوع محاسبه.
        /// </summary>
        public static string MethodOfCalculatoin {
            get {
                return ResourceManager.GetString("MethodOfCalculatoin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تاریخ پایان شیر خشک.
        /// </summary>
        public static string MilkFeedingEndDate {
            get {
                return ResourceManager.GetString("MilkFeedingEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to تاریخ شروع شیر خشک.
        /// </summary>
        public static string MilkFeedingStartDate {
            get {
                return ResourceManager.GetString("MilkFeedingStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ساعات شیردهی.
        /// </summary>
        public static string MilkFeedingTime {
            get {
                return ResourceManager.GetString("MilkFeedingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ساعت حق شیردهی.
        /// </summary>
        public static string MilkTimeEz {
            get {
                return ResourceManager.GetString("MilkTimeEz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل اضافه کاری قبل از افطار (مجاز دو برابر)(به دقیقه).
        /// </summary>
        public static string Min_Abs2R {
            get {
                return ResourceManager.GetString("Min_Abs2R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل مدت ساعت های تاخیر با ساعات کسر حضور.
        /// </summary>
        public static string Min_Ezafe1 {
            get {
                return ResourceManager.GetString("Min_Ezafe1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل اضافه کاری پس از افطار (مجاز دو برابر)(به دقیقه).
        /// </summary>
        public static string Min_Mor2R {
            get {
                return ResourceManager.GetString("Min_Mor2R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل ساعت برای حساب نوبتکاری در شیفت عصر.
        /// </summary>
        public static string Min_Nbt_Sh {
            get {
                return ResourceManager.GetString("Min_Nbt_Sh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل مدت ساعت های تاخیر با ساعات کسر حضور.
        /// </summary>
        public static string Min_Shab {
            get {
                return ResourceManager.GetString("Min_Shab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل اضافه‌کاری مجاز.
        /// </summary>
        public static string MinAcceptableOverWork {
            get {
                return ResourceManager.GetString("MinAcceptableOverWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل اضافه كاري مجاز پس از افطار.
        /// </summary>
        public static string MinAfterOver {
            get {
                return ResourceManager.GetString("MinAfterOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل اضافه كاري مجاز پيش از ورود به دفتر، پس از خروج.
        /// </summary>
        public static string MinBainOver {
            get {
                return ResourceManager.GetString("MinBainOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل مبلغ کسر ساعات حضور.
        /// </summary>
        public static string MinEzafeHozour {
            get {
                return ResourceManager.GetString("MinEzafeHozour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل اضافه كاري مجاز پس از خروج از دفتر، تعطيلات.
        /// </summary>
        public static string MinHolidOver {
            get {
                return ResourceManager.GetString("MinHolidOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل اضافه‌کاری مجاز در روزهای خاص.
        /// </summary>
        public static string MinHolidOverForSpecialCalendar {
            get {
                return ResourceManager.GetString("MinHolidOverForSpecialCalendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مینی‌بوس.
        /// </summary>
        public static string Minibus {
            get {
                return ResourceManager.GetString("Minibus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حدأقل.
        /// </summary>
        public static string Minimum {
            get {
                return ResourceManager.GetString("Minimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل طول رمز عبور باید برابر {0} باشد..
        /// </summary>
        public static string MinimumPasswordLengthMustBeErrorMessage {
            get {
                return ResourceManager.GetString("MinimumPasswordLengthMustBeErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مینی‌تراک.
        /// </summary>
        public static string Minitruck {
            get {
                return ResourceManager.GetString("Minitruck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل اضافه كاري مجاز پيش از ورود به دفتر، قبل از خروج.
        /// </summary>
        public static string MinPrevOver {
            get {
                return ResourceManager.GetString("MinPrevOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل ساعت برای حساب شبکاری.
        /// </summary>
        public static string MinShabkar {
            get {
                return ResourceManager.GetString("MinShabkar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل مبلغ کسر ساعت حضور در صورت نیاز به فعالیت در شیفت‌های عصر و شب.
        /// </summary>
        public static string MinShiftHozour {
            get {
                return ResourceManager.GetString("MinShiftHozour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to دقیقه.
        /// </summary>
        public static string Minute {
            get {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to حداقل.
        /// </summary>
        public static string MinValue {
            get {
                return ResourceManager.GetString("MinValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مفقود.
        /// </summary>
        public static string Miss {
            get {
                return ResourceManager.GetString("Miss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to مأموریت.
        /// </summary>
        public static string Mission {
            get {
                return ResourceManager.GetString("Mission", resourceCulture);
            }
        }
    }
}
