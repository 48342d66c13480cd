namespace QuantumServisControl.Properties
{
    /// <summary>Properties/Resources.resx içindeki kaynaklara erişim.</summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("QuantumServisControl.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>İlk kurulum başlığındaki logo (boş yer tutucu görsel).</summary>
        internal static global::System.Drawing.Bitmap Logo
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Logo"); }
        }
    }
}
