using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using BelviFen.Log;

namespace Utils
{
    public static class ImageHelper
    {
        public static byte[] GetEncrypedImageFromJpeg(byte[] buffer, out byte[] remainDate)
        {
            remainDate = null;
            Jpeg Jpeg;
            if (Jpeg.TryParse(buffer, out Jpeg, false))
            {
                remainDate = Jpeg.RemainData;
                return Jpeg.EncrypedData;
            }
            return null;
        }

        public static byte[] GetEncrypedImageFromJpeg(byte[] buffer)
        {
            byte[] remailDate;
            byte[] array = GetEncrypedImageFromJpeg(buffer, out remailDate);
            if (remailDate != null && remailDate.Length > 10)
            {
                byte[] remailDate1;
                byte[] array1 = GetEncrypedImageFromJpeg(remailDate, out remailDate1);
                if (array1 != null && array1.Length > 10)
                {
                    array = array1;
                }
            }
            List<byte> list = new List<byte>(Jpeg.ThumbnailData);
            list.AddRange(array);
            return list.ToArray();
        }


        public static byte[] GetDecryptImageAsJpeg(byte[] buffer, out byte[] remainDate)
        {
            remainDate = null;
            Jpeg Jpeg;
            if (Jpeg.TryParse(buffer, out Jpeg, false))
            {
                remainDate = Jpeg.RemainData;
                return Jpeg.DecrypedData;
            }
            return null;
        }

        public static byte[] GetDecryptImageAsJpeg(byte[] buffer)
        {
            byte[] remailDate;
            byte[] array = GetDecryptImageAsJpeg(buffer, out remailDate);
            if (remailDate != null && remailDate.Length > 10)
            {
                byte[] remailDate1;
                byte[] array1 = GetDecryptImageAsJpeg(remailDate, out remailDate1);
                if (array1 != null && array1.Length > 10)
                {
                    array = array1;
                }
            }
            return array;
        }

        public static byte[] BufferDate(this Image image)
        {
            if (image == null || image.Width == 0 || image.Height == 0)
            {
                return new byte[] { };
            }
            using (MemoryStream MemoryStream = new MemoryStream())
            {
                image.Save(MemoryStream, image.RawFormat);
                return MemoryStream.ToArray();
            }
        }
        public static Image ToImage(this byte[] buffer)
        {
            if (buffer == null || buffer.Length < 10)
            {
                return null;
            }
            Image image = null;
            try
            {
                image = Image.FromStream(new MemoryStream(buffer));
            }
            catch
            {
                return null;
            }
            return image;
        }
        public static Bitmap Resize(System.Drawing.Image image, int width, int height)
        {
            float widthRatio = ((float)width * 1.0f) / image.Width;
            float heightRatio = ((float)height * 1.0f) / image.Height;
            float minRatio = (heightRatio < widthRatio ? heightRatio : widthRatio);
            float bitmapWidth = image.Width * minRatio;
            float bitmapHeight = image.Height * minRatio;
            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(
                0,
                0,
                (int)bitmapWidth,
                (int)bitmapHeight);
            System.Drawing.Bitmap Bitmap = new System.Drawing.Bitmap(
                rectangle.Width,
                rectangle.Height);
            Bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(Bitmap))
            {
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                using (System.Drawing.Imaging.ImageAttributes ImageAttributes = new System.Drawing.Imaging.ImageAttributes())
                {
                    ImageAttributes.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(
                        image,
                        rectangle,
                        0,
                        0,
                        image.Width,
                        image.Height,
                        System.Drawing.GraphicsUnit.Pixel,
                        ImageAttributes);
                }
            }
            return Bitmap;
        }


        /// <summary>
        /// 获取图片数据
        /// </summary>
        public static byte[] GetImageDataFromPath(String path, out System.Drawing.Image image)
        {
            image = null;
            byte[] data = null;
            try
            {
                if (!File.Exists(path))
                {
                    return data;
                }
                data = File.ReadAllBytes(path);
                byte[] destination = new byte[data.Length];
                data.CopyTo(destination, 0);
                image = Image.FromStream(new MemoryStream(destination));
                if (image.RawFormat.Guid != ImageFormat.Jpeg.Guid)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        image.Save(ms, ImageFormat.Jpeg);
                        data = new byte[ms.Length];
                        ms.Seek(0, SeekOrigin.Begin);
                        ms.Read(data, 0, data.Length);
                    }
                }
            }
            catch (System.Exception ex)
            {
                data = null;
                image = null;
                LogHelper.Error(ex.Message + "\r\npath=" + path, ex);
            }
            return data;
        }

        public static byte[] GetImageDataFromPath(String path)
        {
            Image image = null;
            return GetImageDataFromPath(path, out image);
        }

    }
}
