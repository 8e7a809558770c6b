namespace BelviFen.UI.Payroll.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("BelviFen.UI.Payroll.Properties.Resources", typeof(Resources).Assembly);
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

        public static global::System.Drawing.Bitmap Finger10
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger10", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger11
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger11", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger12
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger12", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger13
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger13", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger14
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger14", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger15
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger15", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger16
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger16", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger17
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger17", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger18
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger18", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger19
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger19", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger20
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger20", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger21
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger21", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger22
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger22", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger23
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger23", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger24
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger24", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger25
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger25", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger26
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger26", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger27
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger27", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger28
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger28", resourceCulture))); }
        }

        public static global::System.Drawing.Bitmap Finger29
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Finger29", resourceCulture))); }
        }
    }
}
