using System.Drawing;
using System.Resources;
namespace DorroVio.Properties {
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources {
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            get {
                if(resourceMan == null) {
                    resourceMan = new ResourceManager("DorroVio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        internal static Bitmap restoreDisabled {
            get {
                return (Bitmap)ResourceManager.GetObject("restoreDisabled");
            }
        }
        internal static Bitmap applyDisabled {
            get {
                return (Bitmap)ResourceManager.GetObject("applyDisabled");
            }
        }
        internal static Bitmap restoreEnabled {
            get {
                return (Bitmap)ResourceManager.GetObject("restoreEnabled");
            }
        }
        internal static Bitmap applyEnabled {
            get {
                return (Bitmap)ResourceManager.GetObject("applyEnabled");
            }
        }
        internal static Bitmap logoTorlafen {
            get {
                return (Bitmap)ResourceManager.GetObject("logoTorlafen");
            }
        }
        internal static Bitmap searchEnabled1 {
            get {
                return (Bitmap)ResourceManager.GetObject("searchEnabled1");
            }
        }
    }
}
