/*
 * Declares an empty UserControl subclass that adds no members.
 */
using GalaSoft.MvvmLight;
using System.Windows.Controls;

namespace RalreTra.Application.Controls
{
    public class ViewModelResolution: UserControl
    {
    }
}
