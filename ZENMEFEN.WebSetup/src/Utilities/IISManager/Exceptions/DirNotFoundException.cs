/*
 * Exception carrying a directory path; because the base constructor gets no message, the
 * overridden Message builds the whole text from a fixed prefix followed by that path.
 */
using System;

namespace ZENMEFEN.WebSetup.Utilities.IISManager.Exceptions
{
    public class DirNotFoundException : Exception
    {
        readonly string _directory;
        public DirNotFoundException(string directory)
        {
            _directory = directory;
        }
        public override string Message
        {
            get { return "Directory not found:" + _directory; }
        }

    }
}
