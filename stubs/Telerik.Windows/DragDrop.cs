// Stand-in for Telerik UI for WPF: reading drag-and-drop payloads from a WPF IDataObject, as RalreTra.Application.Controls calls it.
using System.Windows;

namespace Telerik.Windows.DragDrop
{
	public static class DragDropPayloadManager
	{
		public static object GetDataFromObject(object draggedItem, string format)
		{
			var data = draggedItem as IDataObject;
			return data != null && data.GetDataPresent(format) ? data.GetData(format) : null;
		}
	}
}

namespace Telerik.Windows.DragDrop.Behaviors
{
	public static class DataObjectHelper
	{
		public static object GetData(object draggedItem, string format, bool autoConvert)
		{
			var data = draggedItem as IDataObject;
			return data != null && data.GetDataPresent(format, autoConvert) ? data.GetData(format, autoConvert) : null;
		}
	}
}
