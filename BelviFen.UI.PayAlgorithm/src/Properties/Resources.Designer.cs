namespace BelviFen.UI.PayAlgorithm.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("BelviFen.UI.PayAlgorithm.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static global::System.Drawing.Bitmap btnCalculateM
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btnCalculateM", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap add
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("add", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap delete
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("delete", resourceCulture))); }
        }
    }
}
