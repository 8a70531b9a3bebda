/*
 * A Flags enumeration with bits 1 and 2, the same values as RequestService and HumanResource in
 * ExternalServiceTypeEnumeration.
 */
using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    [Flags]
    public enum ZaltaVelExternalServiceTypeEnumeration : short
    {
        #region پر کاری

        /// <summary>
        /// Request
        /// </summary>
        RequestService = 1,

        /// <summary>
        /// HumanResource
        /// </summary>
        HumanResource = 2,

        #endregion
        
    }
}
