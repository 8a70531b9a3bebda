/*
 * Exception for a website that has no root; its overridden Message reports the given website name
 * after a fixed prefix.
 */
using System;

namespace ZENMEFEN.WebSetup.Utilities.IISManager.Exceptions
{
    public class WebsiteWithoutRootException : Exception
    {
        readonly string _websiteName;
        public WebsiteWithoutRootException(string website)
        {
            _websiteName = website;
        }
        public override string Message
        {
            get { return "Website has no root. Website:" + _websiteName; }
        }
    }
}
