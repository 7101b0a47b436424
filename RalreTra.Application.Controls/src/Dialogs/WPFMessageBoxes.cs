/*
 * Static wrappers around the WPF MessageBox.Show that pair each kind of message with a title from
 * ResourcesMessageBox and a matching icon. The error, info, warning and entry-error boxes offer
 * only an OK button, while the question box offers Yes and No.
 */
using RalreTra.Controller.Resources;
using System.Windows;

namespace RalreTra.Application.Controls.Dialogs
{
    public static class WPFMessageBoxes
    {
        public static MessageBoxResult ShowError(string message)
        {
            return MessageBox.Show(message,
                                   ResourcesMessageBox.mbTitelError,
                                   MessageBoxButton.OK,
                                   MessageBoxImage.Error);
        }
        public static MessageBoxResult ShowInfo(string message)
        {
            return MessageBox.Show(message,
                                   ResourcesMessageBox.mbTitelInfo,
                                   MessageBoxButton.OK,
                                   MessageBoxImage.Information);
        }
        public static MessageBoxResult ShowWarning(string message)
        {
            return MessageBox.Show(message,
                                   ResourcesMessageBox.mbTitelWarning,
                                   MessageBoxButton.OK,
                                   MessageBoxImage.Warning);
        }
        /// <summary>
        /// Uses the same error icon as ShowError but a separate title for entry errors.
        /// </summary>
        public static MessageBoxResult ShowEntryError(string message)
        {
            return MessageBox.Show(message,
                                   ResourcesMessageBox.mbTitelEntryError,
                                   MessageBoxButton.OK,
                                   MessageBoxImage.Error);
        }
        /// <summary>
        /// No is the default button, so pressing Enter without choosing answers No.
        /// </summary>
        public static MessageBoxResult ShowQuestion(string message)
        {
            return MessageBox.Show(message,
                                   ResourcesMessageBox.mbTitelQuestion,
                                   MessageBoxButton.YesNo,
                                   MessageBoxImage.Question,
                                   MessageBoxResult.No);
        }
    }
}
