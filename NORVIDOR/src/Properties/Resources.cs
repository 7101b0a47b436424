using System.Drawing;
using System.Resources;

namespace NORVIDOR.Properties
{
    /// <summary>
    /// The images of the NORVIDOR assembly itself (Resources.resx).
    /// </summary>
    public static class Resources
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager("NORVIDOR.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>Icon of the entry error prompts.</summary>
        public static Icon error
        {
            get { return (Icon)ResourceManager.GetObject("error"); }
        }

        /// <summary>Lock button image of the category tree while it is locked.</summary>
        public static Bitmap Lock2
        {
            get { return (Bitmap)ResourceManager.GetObject("Lock2"); }
        }

        /// <summary>Lock button image of the category tree while it is unlocked.</summary>
        public static Bitmap Unlock2
        {
            get { return (Bitmap)ResourceManager.GetObject("Unlock2"); }
        }
    }
}
