using System;
using System.Collections.Generic;
using System.Net;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Orders address strings numerically: IPv4 addresses before IPv6 addresses, each by their
    /// bytes; text that is no address comes last, ordered as text. Equal addresses written
    /// differently are told apart by their text, so sorted lists keep both.
    /// </summary>
    public class IPComparerGeneric : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            IPAddress ipX, ipY;
            bool isIpX = IPAddress.TryParse(x ?? string.Empty, out ipX), isIpY = IPAddress.TryParse(y ?? string.Empty, out ipY);
            if (isIpX != isIpY)
                return isIpX ? -1 : 1;
            if (isIpX)
            {
                byte[] bytesX = ipX.GetAddressBytes(), bytesY = ipY.GetAddressBytes();
                if (bytesX.Length != bytesY.Length)
                    return bytesX.Length.CompareTo(bytesY.Length);
                for (int i = 0; i < bytesX.Length; i++)
                    if (bytesX[i] != bytesY[i])
                        return bytesX[i].CompareTo(bytesY[i]);
            }
            return string.CompareOrdinal(x, y);
        }
    }
}
