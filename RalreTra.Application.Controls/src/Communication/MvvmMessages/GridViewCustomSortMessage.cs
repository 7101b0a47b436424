/*
 * Internal MVVM Light message carrying a Telerik SortingState and the name of the column to sort,
 * both fixed at construction.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Domain.Domain.SwitchDomain;
using Telerik.Windows.Controls;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    internal class GridViewCustomSortMessage : MessageBase
    {
        public SortingState SortingState { get; private set; }
        /// <summary>
        /// Column name as a plain string; nothing here checks it against the grid's columns.
        /// </summary>
        public string ColumnToSort { get; private set; }

        public GridViewCustomSortMessage(object sender, SortingState sortingState, string columnToSort)
            : base(sender)
        {
            SortingState = sortingState;
            ColumnToSort = columnToSort;
        }
    }
}
