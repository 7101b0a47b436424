using System;

namespace RalreTra.Application.Controls.Helpers.Behaviours.DragDropHelpers
{
    /// <summary>
    /// Wraps what is dragged inside this process (a switch or an array of switches), so a drop
    /// target can take it from the data object by this type. Serializable, as a drag from the
    /// WinForms window hands it to the WPF view through OLE.
    /// </summary>
    [Serializable]
    public class DragDropLocal
    {
        private readonly object _data;

        public DragDropLocal(object data)
        {
            _data = data;
        }

        public object GetObject()
        {
            return _data;
        }
    }
}
