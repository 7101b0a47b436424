using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RalreTra.Application.Controls.Helpers
{
    public static class NorvidorImageConverter
    {
        /// <summary>
        /// The icon as a WPF image, e.g. for a window icon.
        /// </summary>
        public static ImageSource IconToImageSource(this Icon icon)
        {
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }
    }
}
