/*
 * Accepts a single upload from signed-in users and stores it in the site's Temp folder under a
 * random GUID name. The file must have an extension from a fixed allow-list and be no larger than
 * 5 MB. Each rejection is thrown as an exception whose message comes back in a failed
 * FineUploaderResult. On success, the result carries the app-relative URL of the stored file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Mvc;
using Dalnoro.Web.Filters;
using ZetaLongPaths;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public class UploadController : BaseController
    {
        [HttpPost]
        public FineUploaderResult UploadFile(FineUpload upload)
        {
            try
            {
                var tempDirectory = Server.MapPath("~/Temp/");
                DirectoryHelpers.CreateDirectoryIfAbsence(tempDirectory);

                var allowedExtensions = new HashSet<string> { "jpeg", "jpg", "gif", "png", "pdf", "bmp", "doc", "docx", "xls", "xlsx" };

                // Extensions are compared in lowercase without the dot, so "Report.PDF" becomes
                // "pdf" and passes the list.
                var uploadFileExtension = Path.HasExtension(upload.Filename) ? Path.GetExtension(upload.Filename).TrimStart('.').ToLower() : "";

                if (string.IsNullOrEmpty(uploadFileExtension))
                    throw new Exception("فایل فاقد پسوند می‌باشد");

                if (allowedExtensions.Contains(uploadFileExtension) == false)
                    throw new Exception("پسوند فایل مجاز نمی‌باشد");

                //checking file size using MemoryStream (dangerous for ram)
                long fileLenght;
                using (var memoryStream = new MemoryStream())
                {
                    // Copying reads the input stream to its end, which is why the save below sets
                    // Position back to 0 before copying again.
                    upload.InputStream.CopyTo(memoryStream);
                    fileLenght = memoryStream.Length;
                }

                // 5242880 bytes is 5 × 1024 × 1024. A file of exactly that size is still accepted.
                if (fileLenght > 5242880)
                    throw new Exception("حجم فایل باید کمتر از 5 مگابایت باشد");

                // Only the validated extension is kept from the client's file name, so the stored
                // name is always a GUID plus an allowed extension.
                var saveFileName = $"{Guid.NewGuid()}.{uploadFileExtension}";
                var savePath = Path.Combine("~/Temp/", saveFileName);
                var fileFullName = Server.MapPath(savePath);

                using (var fileStream = new FileStream(fileFullName, FileMode.Create))
                {
                    upload.InputStream.Position = 0;
                    upload.InputStream.CopyTo(fileStream);
                }

                return new FineUploaderResult(true, new { uploadedFilePath = Url.Content(savePath) });
            }
            catch (Exception exception)
            {
                string message = WebExceptionHelper.GetAllExceptionMessageAsString(exception);
                return new FineUploaderResult(false, error: message);
            }
        }
    }
}
