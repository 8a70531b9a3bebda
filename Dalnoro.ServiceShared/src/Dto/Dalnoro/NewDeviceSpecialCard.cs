/*
 * Links an employee number to a device number with a Password string and four independent boolean
 * flags; the class only stores values and checks nothing.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewDeviceSpecialCard
    {
        public Int32 Id{get;set;}
            
        public Int64 Emp_No {get;set;}
            
        public Int32 DeviceNumber{get;set;}
            
        public String Password{get;set;}

        public bool WithoutFP { get; set; }

        public bool FingerPrint { get; set; }

        public bool Face { get; set; }

        public bool Unauthorized { get; set; }

    }
}
