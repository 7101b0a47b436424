// Stand-in for SourceGrid (cells, models and controllers of SourceGrid/DevAge): only what NORVIDOR calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Views;

namespace SourceGrid.Cells
{
	public interface ICell
	{
		object Value { get; set; }
		string DisplayText { get; }
		object Tag { get; set; }
		IView View { get; set; }
		EditorBase Editor { get; set; }
		ModelContainer Model { get; }
		ControllerContainer Controller { get; }
		string ToolTipText { get; set; }
		Grid Grid { get; }
		void AddController(IController controller);
		void RemoveController(IController controller);
		IController FindController(Type type);
	}

	/// <summary>A cell: a value shown by its view, edited by its editor, its events handled by its controllers.</summary>
	public class Cell : ICell, IToolTipText
	{
		private object value;
		private string toolTipText;

		public Cell() : this(null) { }
		public Cell(object value) { this.value = value; Model = new ModelContainer(); Controller = new ControllerContainer(); }
		public Cell(object value, Type type) : this(value) { Editor = new Editors.TextBox(type); }
		public Cell(object value, EditorBase editor) : this(value) { Editor = editor; }

		public Grid Grid { get; internal set; }
		public object Tag { get; set; }
		public IView View { get; set; }
		public EditorBase Editor { get; set; }
		public ModelContainer Model { get; }
		public ControllerContainer Controller { get; }
		public virtual string DisplayText => value?.ToString() ?? "";

		public object Value
		{
			get => value;
			set { this.value = value; Grid?.Invalidate(); }
		}

		/// <summary>Shown as a tooltip while the mouse is over the cell.</summary>
		public string ToolTipText
		{
			get => toolTipText;
			set
			{
				toolTipText = value;
				if (Model.FindModel(typeof(IToolTipText)) == null) Model.Add(this);
				if (Controller.FindController(typeof(Controllers.ToolTipText)) == null) Controller.AddController(Controllers.ToolTipText.Default);
			}
		}
		string IToolTipText.GetToolTipText(CellContext cellContext) => toolTipText;

		public void AddController(IController controller) => Controller.AddController(controller);
		public void RemoveController(IController controller) => Controller.RemoveController(controller);
		public IController FindController(Type type) => Controller.FindController(type);
		public override string ToString() => DisplayText;
	}

	/// <summary>A check box cell: its value is a bool that a click toggles through its editor.</summary>
	public class CheckBox : Cell
	{
		private readonly string caption;
		public CheckBox() : this(null, false) { }
		public CheckBox(string caption, bool checkValue) : base(checkValue, new Editors.CheckBox())
		{
			this.caption = caption;
			View = Views.CheckBox.Default;
			AddController(Controllers.CheckBox.Default);
		}
		/// <summary>Null while the cell holds no bool.</summary>
		public bool? Checked
		{
			get => Value as bool?;
			set => Value = value;
		}
		public override string DisplayText => caption ?? "";
	}

	public class Button : Cell
	{
		public Button() : this(null) { }
		public Button(object value) : base(value) { View = Views.Button.Default; }
	}

	public class ColumnHeader : Cell
	{
		public ColumnHeader() : this(null) { }
		public ColumnHeader(object value) : base(value) { View = Views.ColumnHeader.Default; }
		public DevAge.Drawing.HeaderSortStyle SortStyle { get; set; }
		/// <summary>Compares two cells when a header click sorts by this column.</summary>
		public IComparer SortComparer { get; set; }
	}
}

namespace SourceGrid.Cells.Models
{
	public interface IModel { }

	public interface IValueModel : IModel
	{
		object GetValue(CellContext cellContext);
		void SetValue(CellContext cellContext, object newValue);
	}

	public interface IToolTipText : IModel
	{
		string GetToolTipText(CellContext cellContext);
	}

	/// <summary>Reads and writes the cell's value; a write tells the cell's controllers of the change.</summary>
	public class ValueModel : IValueModel
	{
		public static readonly ValueModel Default = new ValueModel();
		public object GetValue(CellContext cellContext) => cellContext.Cell.Value;
		public void SetValue(CellContext cellContext, object newValue)
		{
			cellContext.Cell.Value = newValue;
			cellContext.Cell.Controller.Each(c => c.OnValueChanged(cellContext, EventArgs.Empty));
		}
	}

	public class ModelContainer
	{
		private readonly List<IModel> models = new List<IModel>();
		public IValueModel ValueModel { get; set; } = Models.ValueModel.Default;
		public void Add(IModel model) => models.Add(model);
		public IModel FindModel(Type type) => type.IsInstanceOfType(ValueModel) ? ValueModel : models.FirstOrDefault(type.IsInstanceOfType);
	}
}

namespace SourceGrid.Cells.Controllers
{
	public interface IController
	{
		void OnClick(CellContext sender, EventArgs e);
		void OnValueChanged(CellContext sender, EventArgs e);
		void OnMouseEnter(CellContext sender, EventArgs e);
		void OnMouseLeave(CellContext sender, EventArgs e);
	}

	public class ControllerBase : IController
	{
		public virtual void OnClick(CellContext sender, EventArgs e) { }
		public virtual void OnValueChanged(CellContext sender, EventArgs e) { }
		public virtual void OnMouseEnter(CellContext sender, EventArgs e) { }
		public virtual void OnMouseLeave(CellContext sender, EventArgs e) { }
	}

	public class ControllerContainer
	{
		private readonly List<IController> controllers = new List<IController>();
		public void AddController(IController controller) => controllers.Add(controller);
		public void RemoveController(IController controller) => controllers.Remove(controller);
		public IController FindController(Type type) => controllers.FirstOrDefault(type.IsInstanceOfType);
		internal void Each(Action<IController> action) { foreach (var c in controllers.ToArray()) action(c); }
	}

	/// <summary>Raises Executed (sender: the CellContext) when its cell is clicked.</summary>
	public class Button : ControllerBase
	{
		public event EventHandler Executed;
		public override void OnClick(CellContext sender, EventArgs e)
		{
			base.OnClick(sender, e);
			Executed?.Invoke(sender, e);
		}
	}

	/// <summary>Toggles a check box cell on click, through its editor (Validating, value, Validated).</summary>
	public class CheckBox : ControllerBase
	{
		public static readonly CheckBox Default = new CheckBox();
		public override void OnClick(CellContext sender, EventArgs e)
		{
			base.OnClick(sender, e);
			var ed = sender.Cell.Editor;
			if (ed != null && ed.CanEdit) ed.Commit(sender, !(sender.Value is bool b && b));
		}
	}

	/// <summary>Shows the cell's tooltip model text in the grid's ToolTip while the mouse is over the cell.</summary>
	public class ToolTipText : ControllerBase
	{
		public static readonly ToolTipText Default = new ToolTipText();
		public override void OnMouseEnter(CellContext sender, EventArgs e) { base.OnMouseEnter(sender, e); ApplyToolTipText(sender, e); }
		public override void OnMouseLeave(CellContext sender, EventArgs e) { base.OnMouseLeave(sender, e); sender.Grid.ToolTip.SetToolTip(sender.Grid, null); }
		protected virtual void ApplyToolTipText(CellContext sender, EventArgs e)
		{
			var model = (IToolTipText)sender.Cell.Model.FindModel(typeof(IToolTipText));
			var text = model?.GetToolTipText(sender);
			if (!string.IsNullOrEmpty(text)) sender.Grid.ToolTip.SetToolTip(sender.Grid, text);
		}
	}

	/// <summary>Shows the given cursor while the mouse is over the cell.</summary>
	public class MouseCursor : ControllerBase
	{
		private readonly Cursor cursor;
		private readonly bool resetOnLeave;
		public MouseCursor(Cursor cursor, bool resetOnLeave) { this.cursor = cursor; this.resetOnLeave = resetOnLeave; }
		public override void OnMouseEnter(CellContext sender, EventArgs e) { base.OnMouseEnter(sender, e); sender.Grid.Cursor = cursor; }
		public override void OnMouseLeave(CellContext sender, EventArgs e) { base.OnMouseLeave(sender, e); if (resetOnLeave) sender.Grid.Cursor = Cursors.Default; }
	}
}
