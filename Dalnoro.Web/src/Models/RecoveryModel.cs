/*
 * Holds one attendance entry for Emp_No, with Date and Time stored as integers, plus status,
 * Modify flag, byte Direction, device number and a user's Guid.
 */
using Dalnoro.Common;
using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// مدل ترددها
    /// </summary>
    [Serializable]
    public class RecoveryModel
    {
        public int Id { get; set; } 
        public int Emp_No { get; set; } 
        public int Date { get; set; } 
        public int Time { get; set; } 
        public short Status { get; set; } 
        public bool Modify { get; set; }
        public byte Direction { get; set; } 
        /// <summary>
        /// When unset this is Guid.Empty rather than null.
        /// </summary>
        public Guid UserId { get; set; } 
        public int DeviceNumber { get; set; } 

        [IgnoreMapping]
        public UserModel User { get; set; }
    }
}
