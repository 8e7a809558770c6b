// The main program's image resources (missing from the first commit), with the names its code
// uses; Resources.resx beside it holds blank placeholders.
namespace BelviFen.Properties
{
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BelviFen.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Drawing.Bitmap att_gray
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("att_gray"))); }
        }

        public static global::System.Drawing.Bitmap att_green
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("att_green"))); }
        }

        public static global::System.Drawing.Bitmap LogoAbout
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LogoAbout"))); }
        }
    }
}
