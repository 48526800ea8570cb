namespace ObdeVik.Properties
{
    /// <summary>
    /// Zugriff auf die Ressourcen aus Resources.resx (von Hand gepflegt).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("ObdeVik.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap BodyVerlauf { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BodyVerlauf"); } }

        internal static global::System.Drawing.Bitmap MenuVerlauf { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MenuVerlauf"); } }

        internal static global::System.Drawing.Bitmap Logo { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Logo"); } }

        internal static string Changelog { get { return ResourceManager.GetString("Changelog"); } }
    }
}
