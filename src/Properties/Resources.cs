using System.Drawing;

namespace Football.Properties
{
    /// <summary>
    /// The pictures of the running back, the defence and the touchdown banner, read from the PNG
    /// files embedded beside this one. The art is missing: each PNG is a one-colour placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap rb
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream(typeof(Resources), "rb.png")); }
        }

        internal static Bitmap def
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream(typeof(Resources), "def.png")); }
        }

        internal static Bitmap td
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream(typeof(Resources), "td.png")); }
        }
    }
}
