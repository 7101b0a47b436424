using System.Windows.Forms;
using System.ComponentModel;

using RalreTra.Controller;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
	/// <summary>
	/// Fügt ein Zahlenfeld mit nachgeschalteter Validierung dem System hinzu.
	/// Typischerweise wird erst die Maximal- und die Minimalzahl anzugeben.
	/// </summary>
	public class NumberBox : TextBox
	{
		#region common
		// Hier stehen die TextBox-Validation - Funktionen.
		public bool NoCancelIfEmpty;

		/// <summary>
		/// Range checks apply only to bounds whose setter has run; an unset bound is not checked,
		/// though the error text still shows its value.
		/// </summary>
		private int Max; private int Min; private bool MaxSet; private bool MinSet;

		/// <summary>
		/// Init.
		/// </summary>
		public NumberBox()
		{
			// Without CausesValidation the Validating event would not fire when focus moves away,
			// so no range check would run.
			CausesValidation = true;
			Validating += TextBox_Validation;
		}

		public int MinValue
		{
			set { Min = value; MinSet = true; }
			get { return Min; }
		}

		public int MaxValue
		{
			set { Max = value; MaxSet = true; }
			get { return Max; }
		}
		#endregion

		private void TextBox_Validation(object sender, CancelEventArgs ce)
		{
			// Handler to stop the caller to leave the textbox with the focus until valid data has been entered.

			var number = 0;

			#region set empty work around
			// Sonderfall; Setzen von leerem Text und NoCancelIfEmpty.
			if (Text == string.Empty && NoCancelIfEmpty)
				return;

			// Sonderfall; Setzen von leerem Text und nicht NoCancelIfEmpty.
			if (Text == string.Empty && !NoCancelIfEmpty)
			{
				// Cancelling keeps the focus in the box, so an empty field blocks leaving it
				// unless NoCancelIfEmpty is set.
				ce.Cancel = true;
				EntryErrorPrompt.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueRange, Min, Max));
				return;
			}
			#endregion

			// Convert to an integer value on the fly
			try
			{
				number = int.Parse(Text);
			}
			catch (System.Exception)
			{
				// Text is not empty here, because empty text returns earlier, so any parse failure
				// cancels; for example "abc" or a value above int.MaxValue.
				if (!NoCancelIfEmpty || !Text.Equals(""))
				{
					ce.Cancel = true;
					EntryErrorPrompt.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueRange, Min, Max));
				}
			}

			// After a failed parse, number stays 0, but the checks below are skipped because
			// Cancel is already set.
			if (!NoCancelIfEmpty || !Text.Equals(""))
			{
				// Check to see if it is above maximum.
				if (!ce.Cancel)
					if (MaxSet == true)
						if (number > Max)
						{
							// Force stay in the textbox.
							ce.Cancel = true;
							EntryErrorPrompt.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueRange, Min, Max));
						}

				// Max is checked first, so at most one error prompt is shown per validation.
				if (!ce.Cancel)
					if (MinSet == true)
						if (number < Min)
						{
							// Force stay in the textbox.
							ce.Cancel = true;
							EntryErrorPrompt.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueRange, Min, Max));
						}
			}
		}
	}
}
