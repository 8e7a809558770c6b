/*
 * Holds a photo as first loaded and as possibly replaced, each as bytes plus a decoded Image, and
 * reports whether they differ. Setting OldPhotoData with data also sets NewPhotoData to the same
 * bytes. The old data must therefore be set before the new, or the new data is overwritten.
 */
using System;
using System.IO;
using System.Drawing;
using BelviFen.Global.Utilities;

namespace BelviFen.Entities.HR
{
    public class EmployeePhoto
    {
        /// <summary>
        /// 照片
        /// </summary>
        public Image OldPhoto { get; private set; }
        private Byte[] _oldPhotoData = null;
        /// <summary>
        /// 数据库中照片
        /// </summary>
        public Byte[] OldPhotoData
        {
            get { return _oldPhotoData; }
            set
            {
                // When CheckBytesDataIsNull reports no data, both old fields are cleared but
                // NewPhotoData keeps its value.
                if (ImageConvertor.CheckBytesDataIsNull(value))
                {
                    _oldPhotoData = null;
                    OldPhoto = null;
                }
                else
                {
                    this._oldPhotoData = value;
                    // Image.FromStream throws ArgumentException when the bytes are not a decodable
                    // image, and _oldPhotoData is already set by then.
                    this.OldPhoto = global::System.Drawing.Image.FromStream(new MemoryStream(value));
                    this.NewPhotoData = value;
                }
            }
        }

        /// <summary>
        /// 照片
        /// </summary>
        public Image NewPhoto { get; private set; }
        private Byte[] _newPhotoData = null;
        /// <summary>
        /// 数据库中照片
        /// </summary>
        public Byte[] NewPhotoData
        {
            get { return _newPhotoData; }
            set
            {
                if (ImageConvertor.CheckBytesDataIsNull(value))
                {
                    _newPhotoData = null;
                    NewPhoto = null;
                }
                else
                {
                    this._newPhotoData = value;
                    this.NewPhoto = global::System.Drawing.Image.FromStream(new MemoryStream(value));
                }
            }
        }

        /// <summary>
        /// 判断 照片是否已被修改
        /// </summary>
        public bool IsChangePhoto { get { return !SerializationHelper.CompareByteArray(this.OldPhotoData, this.NewPhotoData); } }
    }
}
