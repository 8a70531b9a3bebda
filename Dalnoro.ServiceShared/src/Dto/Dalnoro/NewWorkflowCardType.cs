using System;
#pragma warning disable 1591

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
	/// <summary>
	/// کلاس انواع تردد
	/// </summary>
	public class NewWorkflowCardType
	{
		/// <summary>
		/// کد نوع تردد
		/// </summary>
		public Int16 CardTypeCode { get; set; }
		/// <summary>
		/// عنوان نوع تردد
		/// </summary>
		public String Title { get; set; }
		/// <summary>
		/// دارای امتیاز تردد
		/// </summary>
		public Boolean IsPermission { get; set; }
		/// <summary>
		/// حداکثر تعداد روزهای جهت ثبت درخواست تردد به بعد
		/// </summary>
		public Int32 RequestValidDays { get; set; }
		/// <summary>
		/// حداکثر تعداد تردد مجاز از این نوع
		/// </summary>
		public Int32 LimitCount { get; set; }
		/// <summary>
		/// نمایش در فرم پرینت مصادیق
		/// </summary>
		public Boolean PrintAccess { get; set; }
		/// <summary>
		/// ارسال ایمیل در زمان درخواست این نوع تردد
		/// </summary>
		public Boolean SendEmail { get; set; }
		/// <summary>
		/// نیازمند تعیین مامور
		/// </summary>
		public Boolean NeedTaker { get; set; }
		/// <summary>
		/// در جدولهای تردد نمایش داده شود
		/// </summary>
		public Boolean NeedDesc { get; set; }
		/// <summary>
		/// جابجائی بین روزهای ماه
		/// </summary>
		public Boolean SE2M { get; set; }
		/// <summary>
		/// امکان تغییر برای مدیر
		/// </summary>
		public Boolean ChangeByMgr { get; set; }
		/// <summary>
		/// امکان پیوست، پشتیبان و فایل های ضمیمه شده اضافه شود
		/// </summary>
		public Boolean IsAttach { get; set; }
		/// <summary>
		/// The repository sets it to 1 on every entity it saves.
		/// </summary>
		public Int32 IsActive { get; set; }
		
	}
	
}
#pragma warning restore 1591
