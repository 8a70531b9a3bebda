using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;
using Dalnoro.Common;
using Newtonsoft.Json;

namespace ServiceShared.WcfCustomization
{
    public partial class DoLoggingMessageInspector : IDispatchMessageInspector
    {
        private DoLoggingAttribute loggingAttribute;
        private const int MaxLogMessageLength = 1024;

        public DoLoggingMessageInspector()
        {
            
        }

        /// <summary>
        /// Logging must never break the request, so any failure is caught and logged here and the
        /// request goes on unchanged.
        /// </summary>
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            // execute in a try/catch block to be sure
            // to not block useful code
            // if logging fails for some reason.
            try
            {
                // Returns null as the correlation state, so the reply side receives nothing from
                // this call.
                return null;
            }
            catch (Exception ex)
            {
                LoggingSystem.LogError(ex, "Occur error after receive request in logging");
            }

            return null;
        }

        /// <summary>
        /// The request side passes no correlation state, so the reply is sent on unchanged.
        /// </summary>
        public void BeforeSendReply(ref Message reply, object correlationState)
        {
        }

        /// <summary>
        /// Parse XML to JSON
        /// </summary>
        /// <param name="xmlDocument">XML Document</param>
        private string ParseXmlToJson(string xmlDocument)
        {
            // Returns an empty string instead of throwing on malformed XML, so a bad body cannot
            // stop the request.
            try
            {
                var xmlObjectCasted = new XmlDocument();
                // With no resolver, external entities and DTD references in the incoming body are
                // not fetched while the XML loads.
                xmlObjectCasted.XmlResolver = null;
                xmlObjectCasted.LoadXml(xmlDocument);

                return JsonConvert.SerializeXmlNode(xmlObjectCasted);
            }
            catch (Exception ex)
            {
                LoggingSystem.LogError(ex, "Occur error while parse xml to json in logging");
            }

            return string.Empty;
        }
    }
}
