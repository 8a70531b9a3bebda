/*
 * Entity Framework record of a message, holding a body, a subject, a sender IP, a send time, an
 * optional read time and priority, plus several coded fields.
 */
namespace Dalnoro.Data {
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Infrastructure;  public   class Message : EntityBaseType
    {

        /// <summary>
        /// Follows the class name plus Id convention, so Entity Framework uses it as the key.
        /// </summary>
        public long MessageId { get; set; }


        public string MessageBody { get; set; }


        public DateTime SendDate { get; set; }


        public DateTime? ReadDate { get; set; }


        public string SenderIp { get; set; }


        public int? Periority { get; set; }


        public int FA { get; set; }


        public long? RMID { get; set; }


        public string Subject { get; set; }


        public long? FE { get; set; }


        public long TE { get; set; }


        public byte MT { get; set; }


        public string TM { get; set; }
    }
}
