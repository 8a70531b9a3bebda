/*
 * An exception type that carries a list of message strings.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace Dalnoro.Web
{
    public class DalnoroWebException : Exception
    {
        public List<string> ExceptionMessages { get; set; }
    }
}
