/*
 * Resolves HTML image paths against the current user's Pictures folder, returned with a trailing
 * backslash.
 */
using System;
using iTextSharp.tool.xml.pipeline.html;

namespace XMLWorkerRTLsample
{
    public class ImageProvider : AbstractImageProvider
    {
        public override string GetImageRootPath()
        {
            return System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\";
        }
    }
}
