namespace BelviFen.UI.HR.Properties
{
    /// <summary>
    /// 强类型资源类（Resources.resx 中的图片）。
    /// </summary>
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BelviFen.UI.HR.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static global::System.Drawing.Bitmap Finger00
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger00", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger01
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger01", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger02
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger02", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger03
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger03", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger04
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger04", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger05
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger05", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger06
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger06", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger07
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger07", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger08
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger08", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger09
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger09", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap FingerLeft
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FingerLeft", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap FingerRight
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FingerRight", resourceCulture))); }
        }
    }
}
