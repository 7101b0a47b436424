/*
 * Plain payload, not a MessageBase, with a nullable switch list id, the selected category id and
 * the switches in that category. The collection is held by reference, so changes made to it after
 * sending are seen by every receiver.
 */
using System.Collections.ObjectModel;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class SelectedCategoryChangedMessage
    {
        public SelectedCategoryChangedMessage(int? switchlistId, int selectedCategoryId,
            ObservableCollection<SwitchlistObject> switchesInCurrentlySelectedCategory)
        {
            SwitchListId = switchlistId;
            SelectedCategoryId = selectedCategoryId;
            SwitchesInCurrentlySelectedCategory = switchesInCurrentlySelectedCategory;
        }

        /// <summary>
        /// Only SwitchListId has a private setter; the other two can be reassigned by receivers.
        /// </summary>
        public int? SwitchListId { get; private set; }
        public int SelectedCategoryId { get; set; }
        public ObservableCollection<SwitchlistObject> SwitchesInCurrentlySelectedCategory { get; set; }
    }
}
