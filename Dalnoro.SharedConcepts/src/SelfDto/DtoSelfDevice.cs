namespace Dalnoro.SharedConcepts.SelfDto
{
    using System;
    using DalnoroDefinitions;
    /// <summary>
    /// Settings for one card-reader device. The enum properties below are plain casts of the stored
    /// numeric fields, so an out-of-range number yields an undefined enum value rather than an
    /// error.
    /// </summary>
    public class DtoSelfDevice
    {
        /// <summary>
        /// کنستراکتور
        /// </summary>
        public DtoSelfDevice()
        {
            // Defaults: a 20000 read timeout and no data clearing; every other field starts at its
            // type default, so Retry is 0 and TcpPort is null.
            this.TimeOut= 20000;
            this.ClearData = false;
        }

        /// <summary>
        /// شماره دستگاه
        /// </summary>
        public int DeviceNumber { get; set; }

        /// <summary>
        /// شماره دروازه
        /// </summary>
        public int GateId { get; set; }

        /// <summary>
        /// شماره محصول
        /// </summary>
        public int ProductNumber { get; set; }

        /// <summary>
        /// تولید کننده
        /// </summary>
        public short ProducerNo { get; set; }

        /// <summary>
        /// مدل دستگاه
        /// </summary>
        public short ProductType { get; set; }

        /// <summary>
        /// رمز عبور دستگاه
        /// </summary>
        public string DevicePassword { get; set; }

        /// <summary>
        /// نوع اتصال دستگاه
        /// </summary>
        public short ConnectionType { get; set; }

        /// <summary>
        /// آدرس آی پی
        /// </summary>
        public string DeviceIp { get; set; }

        /// <summary>
        /// شماره تی سی پی
        /// </summary>
        public int? TcpPort { get; set; }

        /// <summary>
        /// نوع دستگاه
        /// </summary>
        public short DeviceType { get; set; }

        /// <summary>
        /// سرعت پورت سریال
        /// </summary>
        public int BaudRate { get; set; }

        /// <summary>
        /// شماره پورت COM
        /// </summary>
        public short ComPort { get; set; }

        /// <summary>
        /// BaudAdjust
        /// </summary>
        public bool BaudAdjust { get; set; }

        /// <summary>
        /// روش ثبت نام
        /// </summary>
        public short EnrollStandard { get; set; }

        /// <summary>
        /// آخرین زمان خواندن از دستگاه
        /// </summary>
        public DateTime? LastReadTime { get; set; }

        /// <summary>
        /// زمان عملیات خواندن  تا ردخواست
        /// </summary>
        public int TimeOut { get; set; }

        /// <summary>
        /// پاک کردن اطلاعات
        /// </summary>
        public bool ClearData { get; set; }

        /// <summary>
        /// استفاده از احراز هویت
        /// </summary>
        public bool UseAuthentication { get; set; }

        /// <summary>
        /// تلاش مجدد
        /// </summary>
        public int Retry { get; set; }

        /// <summary>
        /// نام پرینتر
        /// </summary>
        public string PrinterName { get; set; }

        /// <summary>
        /// نوع اتصال
        /// </summary>
        public ConnectionTypeEnumeration ConnectionTypeEnum => (ConnectionTypeEnumeration)this.ConnectionType;

        /// <summary>
        /// سرعت پورت سریال
        /// </summary>
        public BaudRateEnumeration BaudRateEnum => (BaudRateEnumeration)this.BaudRate;

        /// <summary>
        /// نوع دستگاه
        /// </summary>
        public DeviceTypeEnumeration DeviceTypeEnum => (DeviceTypeEnumeration)this.DeviceType;

        /// <summary>
        /// تولید کننده
        /// </summary>
        public ProducerEnumeration ProducerEnum => (ProducerEnumeration)this.ProducerNo;

        /// <summary>
        /// روش ثبت نام
        /// </summary>
        public EnrollStandardEnumeration EnrollStandardEnum => (EnrollStandardEnumeration)this.EnrollStandard;
    }
}
