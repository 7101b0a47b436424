/*
 * Closable view model for the busy indicator that adds nothing to its base class.
 */
using Microsoft.Win32;

using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common.Interfaces;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// The base type is parameterised with this class.
    /// </summary>
    public class BusyIndicatorViewModel
        : ClosableViewModelBase<BusyIndicatorViewModel>
    {
        

        /// <summary>
        /// The services bundle only goes to the base class; no state of its own is set.
        /// </summary>
        public BusyIndicatorViewModel(CommonServicesBundle commonServices) : base(commonServices)
        {
        }
    }
}
