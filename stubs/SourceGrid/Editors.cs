// Stand-in for SourceGrid/DevAge (cell editors and their WinForms controls): only what NORVIDOR calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevAge.Windows.Forms
{
	/// <summary>The text box a grid TextBox editor lays over the cell; Value is its text.</summary>
	public class DevAgeTextBox : System.Windows.Forms.TextBox
	{
		public object Value
		{
			get => Text;
			set => Text = value?.ToString() ?? "";
		}
	}
}

namespace SourceGrid.Cells.Editors
{
	/// <summary>
	/// Edits a cell's value. A change goes through Validating (cancellable, NewValue settable), then into the cell
	/// (its controllers get OnValueChanged), then Validated.
	/// </summary>
	public class EditorBase
	{
		public EditorBase(Type valueType) { ValueType = valueType; }
		public Type ValueType { get; }
		public EditableMode EditableMode { get; set; } = EditableMode.Default;
		public bool EnableEdit { get; set; } = true;
		public bool EnableCellDrawOnEdit { get; set; }
		public bool AllowNull { get; set; }
		/// <summary>Bounds of the value (compared as IComparable); a value outside them is refused.</summary>
		public object MinimumValue { get; set; }
		public object MaximumValue { get; set; }
		/// <summary>The control laid over the cell while it is edited; null for editors that need none.</summary>
		public System.Windows.Forms.Control Control => EditControl;
		protected internal virtual System.Windows.Forms.Control EditControl => null;
		public event ValidatingCellEventHandler Validating;
		public event CellContextEventHandler Validated;

		internal bool CanEdit => EnableEdit && EditableMode != EditableMode.None;
		internal virtual void SetEditValue(object value) { }
		internal virtual object GetEditValue() => null;
		internal virtual void SetEditText(string text) { }

		/// <summary>Text typed into the control, converted to ValueType; throws when it does not convert.</summary>
		protected object ConvertText(string text)
		{
			if (ValueType == null || ValueType == typeof(string) || ValueType == typeof(object)) return text;
			if (text.Length == 0 && AllowNull) return null;
			return TypeDescriptor.GetConverter(ValueType).ConvertFromString(text);
		}

		internal bool Commit(CellContext cellContext, object newValue)
		{
			if (newValue is IComparable c && ((MinimumValue != null && c.CompareTo(MinimumValue) < 0) || (MaximumValue != null && c.CompareTo(MaximumValue) > 0)))
				return false;
			var e = new ValidatingCellEventArgs(cellContext, newValue);
			Validating?.Invoke(this, e);
			if (e.Cancel) return false;
			cellContext.Cell.Model.ValueModel.SetValue(cellContext, e.NewValue);
			Validated?.Invoke(this, new CellContextEventArgs(cellContext));
			return true;
		}
	}

	public class TextBox : EditorBase
	{
		private readonly DevAge.Windows.Forms.DevAgeTextBox control = new DevAge.Windows.Forms.DevAgeTextBox { BorderStyle = BorderStyle.None, Visible = false };
		public TextBox(Type valueType) : base(valueType) { }
		public new DevAge.Windows.Forms.DevAgeTextBox Control => control;
		protected internal override System.Windows.Forms.Control EditControl => control;
		internal override void SetEditValue(object value) { control.Text = value?.ToString() ?? ""; control.SelectAll(); }
		internal override void SetEditText(string text) { control.Text = text; control.SelectionStart = text.Length; }
		internal override object GetEditValue() => ConvertText(control.Text);
	}

	/// <summary>Edits the value with a combo box of the standard values; a text that is not one of them is refused when they are exclusive.</summary>
	public class ComboBox : EditorBase
	{
		private readonly System.Windows.Forms.ComboBox control = new System.Windows.Forms.ComboBox { Visible = false };
		private readonly bool exclusive;
		public ComboBox(Type valueType) : this(valueType, new object[0], false) { }
		public ComboBox(Type valueType, ICollection standardValues, bool standardValuesExclusive) : base(valueType)
		{
			exclusive = standardValuesExclusive;
			foreach (var v in standardValues) control.Items.Add(v);
		}
		public new System.Windows.Forms.ComboBox Control => control;
		protected internal override System.Windows.Forms.Control EditControl => control;
		internal override void SetEditValue(object value)
		{
			int i = value == null ? -1 : control.Items.IndexOf(value);
			if (i < 0 && value != null) for (int k = 0; k < control.Items.Count; k++) if (control.Items[k].ToString() == value.ToString()) i = k;
			control.SelectedIndex = i;
			if (i < 0 && control.DropDownStyle != ComboBoxStyle.DropDownList) control.Text = value?.ToString() ?? "";
		}
		internal override void SetEditText(string text)
		{
			if (control.DropDownStyle != ComboBoxStyle.DropDownList) { control.Text = text; control.SelectionStart = text.Length; }
		}
		internal override object GetEditValue()
		{
			if (control.SelectedIndex >= 0) return control.SelectedItem;
			if (exclusive) throw new FormatException(control.Text);
			return ConvertText(control.Text);
		}
	}

	/// <summary>The editor of a check box cell: it has no control, a click toggles the value.</summary>
	public class CheckBox : EditorBase
	{
		public CheckBox() : base(typeof(bool)) { EditableMode = EditableMode.SingleClick; }
	}
}
