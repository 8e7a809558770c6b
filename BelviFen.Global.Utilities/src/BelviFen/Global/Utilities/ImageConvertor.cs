/*
 * Saves and loads user photos as files in GlobaVaribles.UserPhotoDirectory, both using the path
 * directory\pin.jpg, and tests whether a byte buffer counts as empty.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BelviFen.Language;
using System.Windows.Forms;
using System.Xml.Serialization;
using BelviFen.Log;
using BelviFen.Global.Core;

namespace BelviFen.Global.Utilities
{
    public static class ImageConvertor
    {
        /// <summary>
        /// 以pin为名字保存图片
        /// </summary>
        /// <param name="image"></param>
        /// <param name="pin"></param>
        /// <param name="format"></param>
        public static void SaveWithPinOverwrite(this Image image, string pin, ImageFormat format = null)
        {
            // Any failure in directory creation, delete or save is swallowed, so the caller gets
            // no sign that the photo was not written.
            try
            {
                if (!Directory.Exists(GlobaVaribles.UserPhotoDirectory))
                {
                    Directory.CreateDirectory(GlobaVaribles.UserPhotoDirectory);
                }

                // The file name always ends in .jpg, even when another format is passed. A null or
                // zero-size image returns before any existing file is deleted.
                var path = GlobaVaribles.UserPhotoDirectory + "\\" + pin + "." + "jpg";
                if (image == null || image.Height == 0 || image.Width == 0)
                {
                    return;
                }
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                image.Save(path, format ?? ImageFormat.Jpeg);
            }
            catch { }
        }
        public static byte[] GetImageViaPin(string pin, out Image image, byte[] defaultBuffer = null)
        {
#region 仅仅来自文件        
            byte[] buffer =
                global::Utils.ImageHelper.GetImageDataFromPath(
                    GlobaVaribles.UserPhotoDirectory + "\\" + pin + "." + "jpg", out image);
            // When no file data is found and a default is given, both the image and the returned
            // buffer come from separate clones of defaultBuffer, so the caller's array is not
            // shared. If decoding fails, the buffer stays null.
            if (buffer == null && defaultBuffer != null)
            {
                try
                {
                    image = Image.FromStream(new MemoryStream((byte[])defaultBuffer.Clone()));
                    buffer = (byte[])defaultBuffer.Clone();
                }
                catch { }
            }
#endregion

            return buffer;
        }
        public static byte[] GetImageViaPin(string pin, byte[] defaultBuffer = null)
        {
            Image image = null;
#region 仅仅来自文件  
            return GetImageViaPin(pin, out image, defaultBuffer);
#endregion
        }
       
        //检查一下二进制数据是否空
        public static bool CheckBytesDataIsNull(byte[] data)
        {
            // A single zero byte counts as empty, as do null and zero-length data.
            if (data == null || data.Length == 0 || (data.Length == 1 && data[0] == 0))
            {
                return true;
            }
            return false;
        }
    }
}
