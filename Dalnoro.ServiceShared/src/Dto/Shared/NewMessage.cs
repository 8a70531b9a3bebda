/*
 * Plain data holder for one message sent to a target employee: id, body, subject, send time,
 * optional read time, sender IP, optional priority, optional RMID and optional file entry id.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewMessage
    {
        public long MessageId { get; set; }

        public string MessageBody { get; set; }

        public DateTime SendDate { get; set; }

        public DateTime? ReadDate { get; set; }

        public string SenderIp { get; set; }

        public int? Periority { get; set; }

        public int FormAction { get; set; }

        public long? RMID { get; set; }

        public string Subject { get; set; }

        public long? FileEntryId { get; set; }

        public long TargetEmployeeNo { get; set; }
    }
}
