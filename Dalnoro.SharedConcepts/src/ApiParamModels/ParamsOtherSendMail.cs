/*
 * Carries the three strings of one mail request, the recipient address, the subject and the body,
 * as plain properties with no checks.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    using System.Diagnostics;
    public class ParamsOtherSendMail
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string toAddress;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string subject;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string body;
        /// <summary>
        /// All three strings start as null, and the setters accept null or empty text unchanged, so
        /// any check of the address or the content falls to whatever uses this object.
        /// </summary>
        public ParamsOtherSendMail() : 
                base()
        {
        }
        public string ToAddress
        {
            get
            {
                return this.toAddress;
            }
            set
            {
                this.toAddress = value;
            }
        }
        public string Subject
        {
            get
            {
                return this.subject;
            }
            set
            {
                this.subject = value;
            }
        }
        public string Body
        {
            get
            {
                return this.body;
            }
            set
            {
                this.body = value;
            }
        }
    }
}
