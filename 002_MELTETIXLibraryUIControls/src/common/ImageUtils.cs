/*
 * Reads an image file into a NinePatchImage. It returns null for an empty path, a missing file, or
 * any exception while reading.
 */
using System;
using System.Drawing;
using System.IO;
using MELTETIX.Library.UIControls.image;

namespace MELTETIX.Library.UIControls.common
{
    public static class ImageUtils
    {
        /// <summary>
        /// 파일을 나인패치 이미지로 읽는다. 파일이 없거나 읽지 못하면 null.
        /// 파일은 읽은 뒤 바로 닫힌다.
        /// </summary>
        public static NinePatchImage loadNinePatchImage(string imageFilePathName)
        {
            try
            {
                if (string.IsNullOrEmpty(imageFilePathName) || File.Exists(imageFilePathName) == false)
                {
                    return null;
                }

                // The stream and the decoded Image are both disposed when the block ends, so the
                // file does not stay open.
                using (FileStream stream = File.OpenRead(imageFilePathName))
                using (Image image = Image.FromStream(stream))
                {
                    return new NinePatchImage(image);
                }
            }
            catch (Exception err)
            {
                // The error is only written to the console; callers see just the null.
                Console.WriteLine(err.Message);
                return null;
            }
        }
    }
}
