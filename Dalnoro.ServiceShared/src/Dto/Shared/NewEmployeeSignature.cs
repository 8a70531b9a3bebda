/*
 * Pairs an employee number with a signature image held as raw bytes.
 */
#region using ...

#endregion

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmployeeSignature
    {
        #region Public Properties ....

        public long Emp_No { get; set; }

        public byte[] WF_SignatureImg { get; set; }

        #endregion
    }
}
