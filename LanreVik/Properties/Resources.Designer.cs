namespace LanreVik.Properties
{
    using System.Resources;

    /// <summary>
    /// The program's resources (Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager m_rResourceManager = new ResourceManager( "LanreVik.Properties.Resources", typeof( Resources ).Assembly );

        internal static System.Drawing.Icon Icon_AlroTra
        {
            get { return (System.Drawing.Icon)m_rResourceManager.GetObject( "Icon_AlroTra" ); }
        }
    }
}
