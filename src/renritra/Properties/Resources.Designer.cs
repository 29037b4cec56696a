namespace renritra.Properties
{
    /// <summary>The logo that titleAdd draws, from Resources.resx.</summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("renritra.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap renvivikP
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("renvivikP"))); }
        }
    }
}
