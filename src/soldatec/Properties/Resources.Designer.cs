namespace soldatec.Properties
{
    /// <summary>The pictures that Form1 and tranPictureBox draw, from Resources.resx.</summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("soldatec.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap renvivikP
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("renvivikP"))); }
        }

        internal static System.Drawing.Bitmap close1
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close1"))); }
        }
    }
}
