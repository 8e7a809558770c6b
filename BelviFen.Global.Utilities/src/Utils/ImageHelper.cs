/*
 * Pulls payloads out of image buffers through the Jpeg type, converts between GDI+ images and byte
 * arrays, scales images to fit a box, and reads image files as JPEG bytes. The single-argument Get
 * overloads parse the buffer once with Jpeg.TryParse. If the leftover RemainData is longer than 10
 * bytes, they parse that too and prefer its result when that result is also longer than 10 bytes.
 * BufferDate and ToImage are extension methods that turn an Image into bytes and back.
 * GetImageDataFromPath logs any failure through LogHelper and returns null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using BelviFen.Log;

namespace Utils
{
    public static class ImageHelper
    {
        /// <summary>
        /// Parses the buffer once; on success it returns EncrypedData and passes RemainData out,
        /// and on failure both results are null.
        /// </summary>
        public static byte[] GetEncrypedImageFromJpeg(byte[] buffer, out byte[] remainDate)
        {
            // Assigned before parsing so the out value is null on every failure path.
            remainDate = null;
            Jpeg jpeg;
            if (Jpeg.TryParse(buffer, out jpeg, false))
            {
                remainDate = jpeg.RemainData;
                return jpeg.EncrypedData;
            }
            return null;
        }

        /// <summary>
        /// Example: the first parse yields 500 bytes and leaves 2000 remaining bytes whose parse
        /// yields 300 bytes, so the result is ThumbnailData followed by those 300 bytes. With only
        /// 8 remaining bytes, the first 500 are used.
        /// </summary>
        public static byte[] GetEncrypedImageFromJpeg(byte[] buffer)
        {
            byte[] remainDate, data, remainDate2;

            var data1=GetEncrypedImageFromJpeg(buffer, out remainDate);

            if (remainDate != null && remainDate.Length > 10)
            {
                data=GetEncrypedImageFromJpeg(remainDate, out remainDate2);
                if (data != null && data.Length > 10)
                {
                    data1 = data;
                }
            }

            // Null only when the first parse failed, since a failed second parse never replaces a
            // first result.
            if (data1 == null) return null;
            // The list copies ThumbnailData, so appending the payload leaves the shared array
            // untouched.
            List<byte> list = new List<byte>(Jpeg.ThumbnailData);
            list.AddRange(data1);
            return list.ToArray();
        }

        public static byte[] GetDecryptImageAsJpeg(byte[] buffer, out byte[] remainDate)
        {
            remainDate = null;
            Jpeg jpeg;
            if (Jpeg.TryParse(buffer, out jpeg, false))
            {
                remainDate = jpeg.RemainData;
                return jpeg.DecrypedData;
            }
            return null;
        }

        /// <summary>
        /// Makes the same two-stage choice as the overload above, but returns the chosen
        /// DecrypedData with no prefix.
        /// </summary>
        public static byte[] GetDecryptImageAsJpeg(byte[] buffer)
        {
            byte[] remainDate,remainDate2, data;
            var data1= GetDecryptImageAsJpeg(buffer, out remainDate);
            if (remainDate != null && remainDate.Length > 10)
            {
                data = GetDecryptImageAsJpeg(remainDate, out remainDate2);
                if (data != null && data.Length > 10)
                {
                    data1 = data;
                }
            }
            return data1;
        }

        public static byte[] BufferDate(this System.Drawing.Image image)
        {
            // A null or zero-sized image gives an empty array, not null.
            if (image == null || image.Width == 0 || image.Height == 0) return new byte[0];

            using (MemoryStream stream = new MemoryStream())
            {
                // Saving with RawFormat keeps the image's decoded format, so callers get bytes in
                // the format it was loaded from. In-memory bitmaps have no encoder and are saved as PNG.
                image.Save(stream, image.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.MemoryBmp.Guid ? System.Drawing.Imaging.ImageFormat.Png : image.RawFormat);
                return stream.ToArray();
            }
        }

        public static System.Drawing.Image ToImage(this byte[] buffer)
        {
            if (buffer == null || buffer.Length < 10) return null;
            System.Drawing.Image image = null;
            try
            {
                // The MemoryStream is left open because GDI+ needs the source stream for the
                // lifetime of the returned image.
                image = System.Drawing.Image.FromStream(new MemoryStream(buffer));
            }
            catch { return null; }
            return image;
        }




        /// <summary>
        /// 按指定大小缩小图片
        /// </summary>
        /// <param name="image">原始图片</param>
        /// <param name="width">最大宽度</param>
        /// <param name="height">最大高度</param>
        /// <returns></returns>
        public static System.Drawing.Bitmap Resize(System.Drawing.Image image, int width, int height)
        {
            //开始的缩放比例       
            float n1 = (float)width / (float)image.Width;
            // k is the smaller ratio, so the result fits inside width×height and keeps its aspect
            // ratio. For example, 800×600 into 400×400 gives n1=0.5 and n2≈0.667, so k=0.5 and the
            // result is 400×300. k can exceed 1, which enlarges a small source.
            float n2 = (float)height / (float)image.Height;

            float k = n2 > n1 ? n1 : n2;

            float newWidth = image.Width * k;
            float newHeight = image.Height * k;

            // The casts truncate, so 333.9 becomes 333. A side that truncates to 0 makes the
            // Bitmap constructor throw.
            System.Drawing.Rectangle destRect = new System.Drawing.Rectangle(0, 0, (int)newWidth, (int)newHeight);
            System.Drawing.Bitmap destImage = new System.Drawing.Bitmap
                  (destRect.Width, destRect.Height);


            // Copying the source DPI keeps the physical-size metadata of the scaled image
            // consistent.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);


            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(destImage))
            {
                // SourceCopy overwrites destination pixels, alpha included, instead of blending
                // them with the new bitmap's transparent background.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;//绘图背景质量                  
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;//绘图的质量              
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;//绘图缩放质量

                using (System.Drawing.Imaging.ImageAttributes ImgAttrs = new System.Drawing.Imaging.ImageAttributes())
                {
                    // TileFlipXY mirrors edge pixels for samples that fall outside the source, so
                    // bicubic filtering does not pull a faint border in at the edges.
                    ImgAttrs.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage
                    (image, destRect, 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, ImgAttrs);


                }

            }
            // The caller owns the returned Bitmap; the source image is not disposed here.
            return destImage;
        }

        /// <summary>
        /// Returns the file's own bytes when it is already JPEG and re-encoded JPEG bytes
        /// otherwise. The decoded image comes back through the out parameter for the caller to
        /// dispose. A missing file or any exception gives null.
        /// </summary>
        public static byte[] GetImageDataFromPath(string path, out System.Drawing.Image image)
        {
            image = null;
            byte[] buff = null;
            try
            {
                if (!System.IO.File.Exists(path))
                {
                    return buff;
                }

                buff = System.IO.File.ReadAllBytes(path);
                // Decoding from a copy keeps buff, which is returned unchanged for JPEG files,
                // separate from the array backing the image's stream.
                byte[] temp = new byte[buff.Length];
                buff.CopyTo(temp, 0);
                image = System.Drawing.Image.FromStream(new MemoryStream(temp));
                if (image.RawFormat.Guid != System.Drawing.Imaging.ImageFormat.Jpeg.Guid)
                {
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        image.Save(memStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        buff = new byte[memStream.Length];
                        memStream.Seek(0, System.IO.SeekOrigin.Begin);
                        // A single Read is enough because a MemoryStream returns every requested
                        // byte it holds.
                        memStream.Read(buff, 0, buff.Length);
                    }
                }

            }
            catch (Exception ex)
            {
                // Both outputs are cleared, so a failure never hands back a partial image.
                buff = null;
                image = null;
                BelviFen.Log.LogHelper.Error(ex.Message + "\r\npath=" + path, ex);
            }
            return buff;
        }

        public static byte[] GetImageDataFromPath(string path)
        {
            System.Drawing.Image image = null;
            return GetImageDataFromPath(path, out image);
        }
    }

}
