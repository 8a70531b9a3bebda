/*
 * Exception carrying a file path, reported through an overridden Message as a fixed prefix plus
 * the path; it derives from Exception, not from System.IO.FileNotFoundException.
 */
using System;

namespace ZENMEFEN.WebSetup.Utilities.IISManager.Exceptions
{
    public class FileNotFoundException : Exception
    {
        readonly string _file;
        public FileNotFoundException(string file)
        {
            _file = file;
        }
        public override string Message
        {
            get { return "File not found:" + _file; }
        }
    }
}
