using System.Drawing;

namespace PelsaLix.Properties
{
    /// <summary>
    /// The pictures of the three views, embedded from the PNG files beside this one. The art is
    /// not part of the sources, so each file is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Home
        {
            get { return Load("Home"); }
        }

        internal static Bitmap Ribbon_Editor
        {
            get { return Load("Ribbon_Editor"); }
        }

        internal static Bitmap Sitemap_Editor
        {
            get { return Load("Sitemap_Editor"); }
        }

        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("PelsaLix.Properties." + name + ".png"));
        }
    }
}
