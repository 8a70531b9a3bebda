/*
 * Plain data holder pairing a username with a counter and an optional date.
 */
using System;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class LoginUsers
    {
        public string Username { get; set; }
        public short WrongCount { get; set; }
        public DateTime? FreeDate { get; set; }
    }
}
