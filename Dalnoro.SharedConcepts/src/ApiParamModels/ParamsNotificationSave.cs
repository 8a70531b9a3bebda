using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر ثبت کاربران یک نوتيفيکيشن و متن هشدار
    /// </summary>
    public class ParamsNotificationSave
    {
        /// <summary>
        /// کلاس جزئیات نوتفیکیشن
        /// </summary>
        public DtoNotification Entity { get; set; }

        /// <summary>
        /// اعمال و عدم اعمال متن ضمیمه در نوتفیکیشن
        /// </summary>
        public bool HasAttachment { get; set; }
    }

}
