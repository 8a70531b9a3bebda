/*
 * Groups logging state as settable properties: a path and request text, a timer, a logger, and an
 * application id, client IP and title.
 */
using System;
using System.Diagnostics;
using System.ServiceModel.Channels;

namespace ServiceShared.WcfCustomization
{
    public class LoggingContext
    {
        public string Path { get; set; }
        public string RequestData { get; set; }

        public Stopwatch Timer { get; set; }
        public IActivityLogger Logger { get; set; }

        public int ApplicationId { get; set; }
        public string ClientIp { get; set; }
        public string Title { get; set; }
    }
}
