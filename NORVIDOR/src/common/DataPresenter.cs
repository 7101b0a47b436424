using System.Globalization;

namespace NORVIDOR.common
{
    /// <summary>
    /// Texts for device values shown in the device list.
    /// </summary>
    public static class DataPresenter
    {
        /// <summary>
        /// The TP head position as the device reports it. The meaning of the single positions is
        /// not known to this source, so the number is shown.
        /// </summary>
        public static string GetTpHeadPositionText(byte tpHeadPosition)
        {
            return tpHeadPosition.ToString(CultureInfo.InvariantCulture);
        }
    }
}
