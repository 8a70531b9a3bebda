/*
 * Plain holder for a serial number plus two untyped values, each read and written through a
 * property. The backing fields are hidden from the debugger, so a debugger shows only the
 * properties.
 */
using System.Diagnostics;

namespace Dalnoro.SharedConcepts.Dto.DtoCustomer
{
    // ReSharper disable once InconsistentNaming
    public class DtoGetCustomerDownloadVersion
    {
        /// <summary>
        /// Dlv and Message are typed object, so they accept any value, null included.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _serial_No;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _dlv;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _message;
        public DtoGetCustomerDownloadVersion()
        {
        }
        public string Serial_No
        {
            get => _serial_No;

            set => _serial_No = value;
        }
        public object Dlv
        {
            get => _dlv;

            set => _dlv = value;
        }
        public object Message
        {
            get => _message;

            set => _message = value;
        }
    }
}
