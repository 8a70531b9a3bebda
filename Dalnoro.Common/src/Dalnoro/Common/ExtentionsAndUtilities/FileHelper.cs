/*
 * Identifies a byte array's format by matching its leading bytes against known signatures, and
 * checks its size in megabytes. CheckFileSizeAndType combines the two: it reduces the caller's
 * allowed labels to known ones, tests the size range, then detects the type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Common.ExtentionsAndUtilities
{
    public static class FileHelper
    {
        /// <summary>
        /// Keys are arrays, so entries are only enumerated and compared by content, never looked up
        /// by key. Several entries can share one label.
        /// </summary>
        public static readonly Dictionary<byte[], string> FileSignatures = new Dictionary<byte[], string>
        {
                        { new byte[] { 0x46, 0x4C, 0x56 },"flv" },
			{ new byte[] { 0xFF, 0xD8, 0xFF, 0xE0 }, "jpg" },
			{ new byte[] { 0xFF, 0xD8, 0xFF, 0xE1 }, "jpg" },
			{ new byte[] { 0xFF, 0xD8, 0xFF, 0xE2 }, "jpg" },
			{ new byte[] { 0xFF, 0xD8, 0xFF, 0xE3 }, "jpg" },
			{ new byte[] { 0x50, 0x4B, 0x03, 0x04 }, "zip/office" }, 
			{ new byte[] { 0x50, 0x4B, 0x05, 0x06 }, "zip/office" },
			{ new byte[] { 0x52, 0x61, 0x72, 0x21, 0x1A, 0x07, 0x00 }, "rar" },
			{ new byte[] { 0x52, 0x61, 0x72, 0x21, 0x1A, 0x07, 0x01, 0x00 }, "rar" },
                        { new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, "png" }
        };



        public static bool CheckFileSizeAndType(this byte[] fileBytes, float minSizeMb, float maxSizeMb, List<string> validFileTypes)
        {
            var fileTypesInSignature = FileSignatures.Select(cc => cc.Value).ToList();
            // Requested labels with no signature are discarded. If none remain, including for an
            // empty list, every known label is allowed.
            validFileTypes = validFileTypes.Intersect(fileTypesInSignature).ToList();
            validFileTypes = validFileTypes.IsCollectionNullOrEmpty() ? fileTypesInSignature : validFileTypes;
            float size = fileBytes.GetFileSizeMB();
            // Both bounds are inclusive.
            if (size < minSizeMb || size > maxSizeMb) return false;
            var fileType = fileBytes.GetFileType();
            if (fileType != null)
            {
                return validFileTypes.Contains(fileType);
            }
            return false;
        }

        public static string GetFileType(this byte[] fileBytes)
        {
            foreach (var signature in FileSignatures)
            {
                // Take stops at a short array's end, so data shorter than a signature can't match
                // it. The first matching entry wins.
                if (fileBytes.Take(signature.Key.Length).SequenceEqual(signature.Key))
                    return signature.Value;
            }
            return null;
        }

        public static float GetFileSizeMB(this byte[] source)
        {
            if (source.IsCollectionNullOrEmpty()) return 0;
            // A length of 1048576 bytes gives 1.0. Null or empty input gives 0.
            return source.Length / 1024f / 1024f;
        }
    }
}
