using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;

namespace ServiceShared.WcfCustomization
{
    public class PersianTextRequiredMessageInspector : IDispatchMessageInspector
    {
        public PersianTextRequiredMessageInspector()
        {
         
        }

        /// <summary>
        /// Invoked during request
        /// </summary>
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            // Starts one character before the first '{', or at the start of the string form when
            // there is no '{' or it is at index 0.
            string requestText = request.ToString();
            string xmlContent = requestText.Substring(Math.Max(0, requestText.IndexOf('{') - 1));
            if (string.IsNullOrWhiteSpace(xmlContent)) return null;

            // retrieve the method from the service
            string operationName = request.Headers.Action;
            object httpOperationName;
            if (request.Properties.TryGetValue("HttpOperationName", out httpOperationName) && httpOperationName is string)
                operationName = (string)httpOperationName;
            else if (operationName != null)
                operationName = operationName.Substring(operationName.LastIndexOf('/') + 1);
            if (string.IsNullOrEmpty(operationName)) return null;

            System.Reflection.MethodInfo method = instanceContext.Host.Description.Endpoints[0].Contract.
                ContractType.GetMethod(operationName);

            if (method == null) return null;

            // check if our method has PersianTextRequired attribute...
            var behaviorAttributes = method.GetCustomAttributes(false);
            // The request is rebuilt once for every matching attribute found on the method.
            foreach (var attr in behaviorAttributes)
            {
                if (!(attr is PersianTextRequiredAttribute))
                    continue;

                //getting body/content of the request
                string body = request.ToString();
                // The message text is read again as UTF-8 XML so that a new, readable message
                // replaces the original, which has already been consumed by ToString.
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(bytes, new XmlDictionaryReaderQuotas());
                // int.MaxValue removes the header size limit on the rebuilt message.
                request = Message.CreateMessage(reader, int.MaxValue, request.Version);
            }

            return null;
        }

        /// <summary>
        /// Invoked after reply
        /// </summary>
        public void BeforeSendReply(ref Message reply, object correlationState)
        {
        }
    }
}
