namespace TeldaLor.Properties
{
    /// <summary>
    /// The images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TeldaLor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap borrar { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("borrar"); } }
        internal static global::System.Drawing.Bitmap buscar { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("buscar"); } }
        internal static global::System.Drawing.Bitmap grafica { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("grafica"); } }
        internal static global::System.Drawing.Bitmap guardar2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("guardar2"); } }
        internal static global::System.Drawing.Bitmap imprimir { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("imprimir"); } }
    }
}
