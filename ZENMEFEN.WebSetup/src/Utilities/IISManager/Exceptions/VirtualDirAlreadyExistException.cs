/*
 * Exception whose Message names a virtual directory by joining the DirectoryEntry path and the
 * child name with exactly one slash.
 */
using System;
using System.DirectoryServices;

namespace ZENMEFEN.WebSetup.Utilities.IISManager.Exceptions
{
    public class VirtualDirAlreadyExistException : Exception
    {
        readonly string _virtualDirectory;
        public VirtualDirAlreadyExistException(DirectoryEntry entry, string virtualDirectory)
        {
            _virtualDirectory = entry.Path;
            // A slash is added only when one is missing: "a/b" and "a/b/" combined with "app" both
            // give "a/b/app".
            if (_virtualDirectory[_virtualDirectory.Length - 1] != '/')
                _virtualDirectory += "/";

            _virtualDirectory += virtualDirectory;
        }
        public override string Message
        {
            get { return "Virtual Dir already exist:" + _virtualDirectory; }
        }
    }
}
