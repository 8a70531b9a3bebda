using System.Diagnostics;
using System.Linq;
using System.IO;
using System;
using System.Collections.Generic;

namespace ZENMEFEN.WebSetup.Utilities
{
    public static class FileHelper
    {
        /// <summary>
        /// return Get version on a file
        /// </summary>
        public static FileVersionInfo GetFileVersion(string filePath)
        {
            return FileVersionInfo.GetVersionInfo(filePath);
        }

        /// <summary>
        /// Delete directory
        /// </summary>
        public static void DeleteDirectory(string directoryPath, bool recursive)
        {
            try
            {
                var directoryInfo = new DirectoryInfo(directoryPath);
                //If Directory does not Exists
                if (!directoryInfo.Exists)
                    return;

                SetDirectoryAttributesNormal(directoryPath);

                //Actual Deleting
                directoryInfo.Delete(recursive);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Delete file
        /// </summary>
        public static void DeleteFile(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// set access of files to normal
        /// </summary>
        public static void SetDirectoryAttributesNormal(string directoryPath)
        {
            if (!Directory.Exists(directoryPath))
                return;

            //Setting the directory attributes to Normal
            DirectoryInfo directoryInf = new DirectoryInfo(directoryPath) { Attributes = FileAttributes.Normal };
            foreach (DirectoryInfo dir in directoryInf.GetDirectories())
            {
                dir.Attributes = System.IO.FileAttributes.Normal;
                SetDirectoryAttributesNormal(dir.FullName);
            }
            foreach (FileInfo file in directoryInf.GetFiles())
            {
                file.Attributes = System.IO.FileAttributes.Normal;
            }
        }

        /// <summary>
        /// Calculate Directory File and Folders Counts
        /// </summary>
        public static int CalculateFilesCount(string directoryPath)
        {
            var filesCount = 0;
            var directoryInfo = new DirectoryInfo(directoryPath);
            filesCount += directoryInfo.GetFiles().Length;
            filesCount += directoryInfo.GetDirectories().Sum(item => CalculateFilesCount(item.FullName));
            return filesCount;
        }

        /// <summary>
        /// This recursive function copies a directory and all files(recursively) within that directory
        /// to a path, it can also delete and overwrite files in destination directory.
        /// </summary>
        /// <param name="sourceDirectoryPath">Source directory path</param>
        /// <param name="destinationDirectoryPath">Destination directory path</param>
        /// <param name="recursive">copies directory files recursively</param>
        /// <param name="overwrite">overwrite destination files</param>
        public static void CopyDirectory(string sourceDirectoryPath, string destinationDirectoryPath, bool recursive, bool overwrite, Action callBack = null, List<string> exceptionFileName = null)
        {
            //Get the subdirectories for the specified directory.
            var sourceDirectoryInfo = new DirectoryInfo(sourceDirectoryPath);

            //If source directory path doesn't exists
            if (!sourceDirectoryInfo.Exists)
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirectoryPath);

            if (!Directory.Exists(destinationDirectoryPath))
                Directory.CreateDirectory(destinationDirectoryPath);

            //Create Destination Directory Info
            var destinationDirectoryInfo = new DirectoryInfo(destinationDirectoryPath);

            //if recursive is true
            if (recursive)
            {
                //Iterate all source sub directories
                foreach (var sourceSubDirectory in sourceDirectoryInfo.GetDirectories())
                {
                    //Create destination directory info
                    var destinationSubDirectoryInfo = destinationDirectoryInfo.CreateSubdirectory(sourceSubDirectory.Name);

                    //Run recursive function to Copy all subdirectories
                    CopyDirectory(sourceSubDirectory.FullName, destinationSubDirectoryInfo.FullName, recursive, overwrite, callBack, exceptionFileName);
                }
            }

            //Iterates all Source files and copy them to destination
            foreach (var sourceFileInfo in sourceDirectoryInfo.GetFiles())
            {
                //Makes Exception for  certain file names
                if (exceptionFileName != null && exceptionFileName.Any())
                {
                    if (exceptionFileName.Contains(sourceFileInfo.Name))
                    {
                        continue;
                    }
                }

                //Copy file to destination directory
                sourceFileInfo.CopyTo(Path.Combine(destinationDirectoryInfo.FullName, sourceFileInfo.Name), overwrite);

                // Invoke call back
                callBack?.Invoke();
            }
        }

        /// <summary>
        /// This function move a list of given files to TempFolderPath
        /// </summary>
        /// <param name="fileNames">List of server root source files names</param>
        /// <param name="sourceFolderPath">Source folder path</param>
        public static void MoveFilesToTempFolder(IEnumerable<string> fileNames, string sourceFolderPath)
        {
            string tempFolder = Path.GetTempPath();
            foreach (string filename in fileNames)
            {
                string tempFilePath = Path.Combine(sourceFolderPath, filename);

                // if file exists
                if (File.Exists(tempFilePath))
                {
                    string tempDestinationFilePath = Path.Combine(tempFolder, filename);
                    File.Copy(tempFilePath, tempDestinationFilePath, true);
                }
            }
        }
        /// <summary>
        /// This function move a list of given files from TempFolder
        /// </summary>
        /// <param name="fileNames">List of server root source files names</param>
        /// <param name="destinationFolderPath">destination folder path</param>
        public static void MoveFilesFromTempFolderPath(IEnumerable<string> fileNames, string destinationFolderPath)
        {
            string tempFolder = Path.GetTempPath();
            foreach (string filename in fileNames)
            {

                string tempFilePath = Path.Combine(tempFolder, filename);

                // if file exists
                if (File.Exists(tempFilePath))
                {
                    string tempDestinationFilePath = Path.Combine(destinationFolderPath, filename);
                    File.Copy(tempFilePath, tempDestinationFilePath, true);
                }
            }
        }


    }
}
