/*
 * Sorts the rows of a Telerik RadGridView whose items are SwitchListDiscoveryViewModel records,
 * following the grid's SortDescriptors in their listed order. For each descriptor, Compare maps
 * the column's property name to a pair of record values. It compares them with nulls placed first,
 * then flips the sign for descending columns. The first descriptor that gives a nonzero result
 * decides the order, and when every descriptor ties, the records' Order value breaks the tie. Rows
 * bound to other item types go to Telerik's GridViewRowInfoComparer, IPv4 columns use a numeric
 * helper, and any exception makes the rows compare as equal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using Telerik.WinControls.UI;

namespace NORVIDOR.gui.Main.StandAloneDiscovery
{
    public class DiscoveryRecordComparer : IComparer<GridViewRowInfo>
    {
        #region Property
        /// <summary>
        /// Grid whose SortDescriptors drive every comparison; while it is null, Compare reports
        /// every pair of rows as equal.
        /// </summary>
        public RadGridView AssociatedGrid { get; private set; }
        #endregion

        #region Constructor 
        public DiscoveryRecordComparer(RadGridView associatedGrid)
        {
            AssociatedGrid = associatedGrid;
        }
        #endregion 

        #region Compare
        public int Compare(GridViewRowInfo x, GridViewRowInfo y)
        {
            try
            {
                if (AssociatedGrid == null)
                    return 0;

                if (x == null || y == null)
                    return 0;

                var firstRecord = x.DataBoundItem as NORVIDOR.common.SwitchListDiscoveryViewModel;
                var secondRecord = y.DataBoundItem as NORVIDOR.common.SwitchListDiscoveryViewModel;

                // Rows bound to some other item type are sorted by Telerik's default row
                // comparison with the same descriptors.
                if (firstRecord == null || secondRecord == null)
                    return GridViewRowInfoComparer.CompareRows(x, y, AssociatedGrid.SortDescriptors);

                // If the grid has no sort descriptors, the loop does not run and the method falls
                // through to the Order tie-break.
                var result = 1;
                //compare our row entries
                foreach (var sortExpr in AssociatedGrid.SortDescriptors)
                {
                    // Sign multiplier for this descriptor: +1 for ascending, -1 for descending;
                    // every value returned for this descriptor is multiplied by it.
                    result = sortExpr.Direction == ListSortDirection.Ascending ? 1 : -1;

                    // Only the first value needs to be IComparable, because CompareTo takes an
                    // object. Value-type properties are cast so they are boxed, and the boxed
                    // first value must meet a second value of the same type or CompareTo throws.
                    IComparable firstCellValue = null;
                    object secondCellValue = null;

                    switch (sortExpr.PropertyName)
                    {
                        case "State":
                            firstCellValue = firstRecord.State;
                            secondCellValue = secondRecord.State;
                            break;
                        case "FWUploadStatus":
                            firstCellValue = firstRecord.FWUploadStatus;
                            secondCellValue = secondRecord.FWUploadStatus;
                            break;
                        case "ActiveMACAddress":
                            firstCellValue = firstRecord.ActiveMACAddress;
                            secondCellValue = secondRecord.ActiveMACAddress;
                            break;
                        case "Order":
                            firstCellValue = (IComparable)firstRecord.Order;
                            secondCellValue = secondRecord.Order;
                            break;
                        case "IPv4Address":
                            // Returns at once, so even equal IPv4 addresses never reach later
                            // descriptors or the Order tie-break.
                            return result * SortColumnIPv4Address(firstRecord.IPv4Address, secondRecord.IPv4Address);
                        case "Name":
                            firstCellValue = firstRecord.Name;
                            secondCellValue = secondRecord.Name;
                            break;
                        case "Location":
                            firstCellValue = firstRecord.Location;
                            secondCellValue = secondRecord.Location;
                            break;
                        case "Description":
                            firstCellValue = firstRecord.Description;
                            secondCellValue = secondRecord.Description;
                            break;
                        case "Type":
                            // Type is a string compared as a number: "12" sorts after "9", and
                            // text that does not parse, or null, becomes 0 and ties with "0".
                            int typeA;
                            int.TryParse(firstRecord.Type, out typeA);
                            int typeB;
                            int.TryParse(secondRecord.Type, out typeB);
                            firstCellValue = (IComparable)typeA;
                            secondCellValue = typeB;
                            break;
                        case "MgmtFW":
                            firstCellValue = firstRecord.MgmtFW;
                            secondCellValue = secondRecord.MgmtFW;
                            break;
                        case "MgmtHW":
                            firstCellValue = firstRecord.MgmtHW;
                            secondCellValue = secondRecord.MgmtHW;
                            break;
                        case "Uptime":
                            firstCellValue = firstRecord.Uptime;
                            secondCellValue = secondRecord.Uptime;
                            break;
                        case "LastSeen":
                            firstCellValue = firstRecord.LastSeen;
                            secondCellValue = secondRecord.LastSeen;
                            break;
                        case "IPv6Address":
                            firstCellValue = firstRecord.IPv6Address;
                            secondCellValue = secondRecord.IPv6Address;
                            break;
                        case "IPv6LinkLocalAddress":
                            firstCellValue = firstRecord.IPv6LinkLocalAddress;
                            secondCellValue = secondRecord.IPv6LinkLocalAddress;
                            break;
                        // The nameof cases match descriptors whose PropertyName equals the view
                        // model property name itself.
                        case nameof(firstRecord.Reboots):
                            firstCellValue = (IComparable)firstRecord.Reboots;
                            secondCellValue = secondRecord.Reboots;
                            break;
                        // The grid column named Notseenfor2minutes sorts by the NotSeen_Counter
                        // property.
                        case "Notseenfor2minutes":
                            firstCellValue = (IComparable)firstRecord.NotSeen_Counter;
                            secondCellValue = secondRecord.NotSeen_Counter;
                            break;
                        case nameof(firstRecord.TotalErr):
                            firstCellValue = (IComparable)firstRecord.TotalErr;
                            secondCellValue = secondRecord.TotalErr;
                            break;
                        case nameof(firstRecord.TempMin):
                            firstCellValue = (IComparable)firstRecord.TempMin;
                            secondCellValue = secondRecord.TempMin;
                            break;
                        case nameof(firstRecord.TempMax):
                            firstCellValue = (IComparable)firstRecord.TempMax;
                            secondCellValue = secondRecord.TempMax;
                            break;
                        case nameof(firstRecord.ErzNr):
                            firstCellValue = firstRecord.ErzNr;
                            secondCellValue = secondRecord.ErzNr;
                            break;
                        case nameof(firstRecord.LfdNr):
                            firstCellValue = firstRecord.LfdNr;
                            secondCellValue = secondRecord.LfdNr;
                            break;
                        case nameof(firstRecord.Temp):
                            firstCellValue = (IComparable)firstRecord.Temp;
                            secondCellValue = secondRecord.Temp;
                            break;
                        case nameof(firstRecord.NextMACAddress):
                            firstCellValue = firstRecord.NextMACAddress;
                            secondCellValue = secondRecord.NextMACAddress;
                            break;
                        case nameof(firstRecord.FWRequestType):
                            firstCellValue = firstRecord.FWRequestType;
                            secondCellValue = secondRecord.FWRequestType;
                            break;
                        case nameof(firstRecord.FWFamilie):
                            firstCellValue = firstRecord.FWFamilie;
                            secondCellValue = secondRecord.FWFamilie;
                            break;
                        // These columns, and any unknown property name, end the comparison as a
                        // tie without looking at later descriptors or Order.
                        case "BasicConfigurator":
                            return 0;
                        case "MovetoDeviceList":
                            return 0;
                        default:
                            return 0;
                    }

                    // Two null values tie on this column, so the next descriptor decides.
                    if (firstCellValue == null && secondCellValue == null)
                        continue;

                    // A null value sorts before a non-null one when ascending: with result = 1
                    // this returns -1. When descending, it sorts after.
                    if (firstCellValue == null)
                        return -result;

                    if (secondCellValue == null)
                        return result;

                    //Compare 
                    var temp = firstCellValue.CompareTo(secondCellValue);
                    // For example, with a descending column (result = -1) and CompareTo returning
                    // 1, the method returns -1, so the larger value comes first.
                    if (temp != 0)
                        return result*temp;
                }

                // Final tie-break is always Order ascending, whatever the direction of the
                // descriptors.
                return firstRecord.Order.CompareTo(secondRecord.Order);
            }
            catch (Exception)
            {
                // Any failure, such as a CompareTo type mismatch or an unparsable IPv4 string,
                // makes the two rows compare as equal.
                return 0;
            }

        }
        #endregion

        #region HelpingMethods
        private static int SortColumnIPv4Address(string ipA, string ipB)
        {
            int result;

            // A null or empty address sorts before any real address, and two empty addresses tie.
            if (string.IsNullOrEmpty(ipA))
                result = string.IsNullOrEmpty(ipB) ? 0 : -1;
            else if (string.IsNullOrEmpty(ipB))
                result = 1;
            else 
            {
                // IPAddress.Parse throws on malformed text; that exception ends up in Compare's
                // catch and becomes 0.
                var aBytes = IPAddress.Parse(ipA).GetAddressBytes();
                var bBytes = IPAddress.Parse(ipB).GetAddressBytes();
                Array.Reverse(aBytes);
                Array.Reverse(bBytes);
                result = BitConverter.ToUInt32(aBytes, 0).CompareTo(BitConverter.ToUInt32(bBytes, 0));
            }
            return result;
        }

        #endregion
    }
}
