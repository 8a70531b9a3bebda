/*
 * Pairs a file name with the file's raw bytes on a transfer object derived from DtoBase; both
 * properties are null until a caller sets them.
 */
#region using ...

using Dalnoro.SharedConcepts.Dto;

#endregion

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmployeeFileInfo : DtoBase
    {
        #region Constructors ....

        /// <summary>
        ///     CTor
        /// </summary>
        public NewEmployeeFileInfo()
        {
        }

        #endregion

        #region Public Properties ...

        public string FileName { get; set; }

        public byte[] FileContent { get; set; }

        #endregion
    }
}
