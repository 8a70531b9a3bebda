#region Using

using System;
using System.Runtime.Serialization;
using MD.PersianDateTime;

#endregion

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Read-only Persian-calendar properties are computed on every read from their DateTime
    /// counterparts, so only the DateTime values need setting.
    /// </summary>
    [DataContract()]
    public class DtoMessage
    {
        [DataMember]
        public long MessageId { get; set; } // شماره پیام

        [DataMember]
        public string MessageBody { get; set; } // متن پیام

        [DataMember]
        public DateTime SendDate { get; set; } // تاریخ ارسال

        /// <summary>
        /// Recomputed from SendDate on each get. The empty protected setter lets the serializer
        /// write the member, but any incoming value is dropped.
        /// </summary>
        [DataMember]
        public PersianDateTime PersianSendDate
        {
            get { return new PersianDateTime(this.SendDate); }
            protected set { }
        } //تاریخ ارسال شمسی

        [DataMember]
        public DateTime? ReadDate { get; set; } //تاریخ خواندن 

        [DataMember]
        public PersianDateTime? PersianReadDate
        {
            // Returns null while ReadDate is null, i.e. the message is unread. Otherwise it
            // converts ReadDate to the Persian calendar.
            get
            {
                var rd = this.ReadDate;
                if (rd == null)
                    return null;
                rd = this.ReadDate;
                return new PersianDateTime(rd.Value);
            }
            // Empty setter gives the serializer a target, but incoming values never replace the
            // derived date.
            protected set { }
        }
        [DataMember]
        public byte MT { get; set; }  //? ارسال - دریافتی - متن
        [DataMember]
        public string SenderIp { get; set; } // آی پی ورودی
        [DataMember]
        public int? Periority { get; set; } // درجه اهمیت
        [DataMember]
        public int FA { get; set; } // آدرس مبدا
        [DataMember]
        public long? RMID { get; set; } // شماره پیام پاسخ
        [DataMember]
        public string Subject { get; set; } // موضوع
        [DataMember]
        public long? FE { get; set; } // شماره کارمندی ایجاد کننده
        [DataMember]
        public string SenderFullName { get; set; } // نام فرستنده
        [DataMember]
        public long TE { get; set; } // شماره شخص گیرنده

    }

}
