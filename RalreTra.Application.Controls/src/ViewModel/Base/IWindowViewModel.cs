/*
 * Window lifecycle hooks for a view model; OnClosing can cancel closing through CancelEventArgs.
 */
using System.ComponentModel;
using System.Windows;
namespace RalreTra.Application.Controls.ViewModel.Base
{
    public interface IWindowViewModel
    {
        void OnShow();
        void OnClosed();
        void OnClosing(CancelEventArgs e);
        void OnHide();
    }
}
