/*
 * Shows a switch's alarm outputs M1 and M2 and its function inputs as a tab page in the editor.
 * The constructor reads the capability bits once to decide which rows are visible. RefreshState,
 * handed out through delegateRefreshState, takes a list whose first item is a UDP_Response_State
 * and whose optional second item is a UDP_Response_State_2_t, and fills or clears every box
 * through small helpers that turn state codes into text and colours. The Clear Alarm and Manual
 * Refresh buttons both end by queuing the editor form's delegateUpdateAllResponseStates, which
 * reloads every state on the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Controller.Net;

namespace NORVIDOR.gui.Editor
{
	/// <summary>
	/// Takes cfg and norvoNia by ref and passes them to MyTabPage, whose members cfg, norvoNia,
	/// editorForm, EditorType and ipAddress4Net are used throughout.
	/// </summary>
	public class TabPage_InputOutputState : MyTabPage
	{
		/// <summary>
		/// Drives the blinking of the offline label, which RefreshState switches on when no
		/// response arrives and off when one does.
		/// </summary>
		private readonly TickBlinking TickBlinking;

		private IContainer components;
		/// <summary>
		/// Read-only display of norvoNia.refreshStateInterval; it is set only in the constructor,
		/// so it does not follow later changes to the interval.
		/// </summary>
		private TextBox tb_RefreshInterval;
		private Label label2;
		private Button btn_Refresh;
		private GroupBox groupBoxAlarmOutputState;
		private TextBox tb_industrial_alarm_2_remote_time;
		private TextBox tb_industrial_alarm_2_remote_ip;
		private Label label_industrial_alarm_2_remote_time;
		private Label label_industrial_alarm_2_remote_ip;
		private TextBox tb_industrial_alarm_1_remote_time;
		private TextBox tb_industrial_alarm_1_remote_ip;
		private Label label_industrial_alarm_1_remote_time;
		private Button btn_ClearAlarmM2;
		private Button btn_ClearAlarmM1;
		private TextBox tb_industrial_alarm_m1;
		private TextBox tb_industrial_alarm_m2;
		private Label label_industrial_alarm_1_remote_ip;
		private Label label_industrial_alarm_m1;
		private Label label_industrial_alarm_m2;
		private GroupBox groupBoxFunctionInputState;
		private Label label_func_input_name_4;
		private TextBox tb_func_input_name_4;
		private Label label_func_input_state_4;
		private TextBox tb_func_input_state_4;
		private Label label_func_input_name_3;
		private TextBox tb_func_input_name_3;
		private Label label_func_input_state_3;
		private TextBox tb_func_input_state_3;
		private Label label_func_input_name_2;
		private TextBox tb_func_input_name_2;
		private Label label_func_input_state_2;
		private TextBox tb_func_input_state_2;
		private Label label_func_input_name_1;
		private TextBox tb_func_input_name_1;
		private Label label_func_input_state_1;
		private TextBox tb_func_input_state_1;
		private Label label_func_input_name;
		private TextBox tb_func_input_name;
		private Label label_func_input_state;
		private TextBox tb_func_input_state;
		/// <summary>
		/// Hidden by default in InitializeComponent; only RefreshState shows it, when no first
		/// response arrives.
		/// </summary>
		private Label label_SwitchOffline;

		/// <summary>
		/// Visibility is worked out once from cfg.cfg_Cap here, so a capability change after
		/// construction has no effect until a new tab page is built.
		/// </summary>
		public TabPage_InputOutputState(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm) : base(editorForm, ref cfg, ref norvoNia)
		{
			// Must run first, because every later statement reads a control that
			// InitializeComponent creates.
			InitializeComponent();

			delegateRefreshState = RefreshState;

			// Built after InitializeComponent so that label_SwitchOffline already exists when it
			// is handed over.
			TickBlinking = new TickBlinking {Label2Blink = label_SwitchOffline};

			// The function input group is shown when any of the three capability bits for single
			// or multiple function inputs is set.
			groupBoxFunctionInputState.Visible = (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_3, (uint) Converter.Bits.Bit3) ||
			                                      Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_9, (uint) Converter.Bits.Bit3) ||
			                                      Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_11, (uint) Converter.Bits.Bit11));

			// A single capability bit controls the clear buttons and all four alarm source and
			// time fields.
			bool globalCapIndustrialAlarmOutput = Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_5, (uint) Converter.Bits.Bit11);

			// Clear buttons need both the normal editor type and the industrial alarm output
			// capability; the source and time fields need only the capability.
			btn_ClearAlarmM1.Visible = (EditorType == Editor.EditorTypeValues.Normal) & globalCapIndustrialAlarmOutput;
			btn_ClearAlarmM2.Visible = (EditorType == Editor.EditorTypeValues.Normal) & globalCapIndustrialAlarmOutput;

			// Hiding these boxes does not stop RefreshState from writing to them; visibility only
			// affects what is displayed.
			tb_industrial_alarm_1_remote_ip.Visible = globalCapIndustrialAlarmOutput;
			label_industrial_alarm_1_remote_ip.Visible = globalCapIndustrialAlarmOutput;

			tb_industrial_alarm_1_remote_time.Visible = globalCapIndustrialAlarmOutput;
			label_industrial_alarm_1_remote_time.Visible = globalCapIndustrialAlarmOutput;

			tb_industrial_alarm_2_remote_ip.Visible = globalCapIndustrialAlarmOutput;
			label_industrial_alarm_2_remote_ip.Visible = globalCapIndustrialAlarmOutput;

			tb_industrial_alarm_2_remote_time.Visible = globalCapIndustrialAlarmOutput;
			label_industrial_alarm_2_remote_time.Visible = globalCapIndustrialAlarmOutput;

			// An interval of 0 means automatic refresh is off and is shown as "Disabled" in blue.
			tb_RefreshInterval.Text = norvoNia.refreshStateInterval == 0 ? "Disabled" : norvoNia.refreshStateInterval.ToString();
			// Any non-zero interval is shown as a plain number with the default colours.
			tb_RefreshInterval.ForeColor = norvoNia.refreshStateInterval == 0 ? Colors.ForeColorBlue : DefaultForeColor;
			tb_RefreshInterval.BackColor = norvoNia.refreshStateInterval == 0 ? Colors.BackColorBlue : DefaultBackColor;

			// The single function input row is shown only when neither multi-input capability bit
			// is set, so it never appears together with inputs 1 and 2.
			bool cap1FuncInputEnabled = !Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_9, (uint) Converter.Bits.Bit3) && !Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_11, (uint) Converter.Bits.Bit11);

			// Example: with only Global_Cap_3 Bit3 set, the group shows just this single row; with
			// Global_Cap_9 Bit3 set, this row is hidden and rows 1 to 4 are shown.
			tb_func_input_state.Visible = cap1FuncInputEnabled;
			label_func_input_state.Visible = cap1FuncInputEnabled;
			tb_func_input_name.Visible = cap1FuncInputEnabled;
			label_func_input_name.Visible = cap1FuncInputEnabled;

			// Inputs 1 and 2 appear with either multi-input bit, but inputs 3 and 4 only with the
			// Global_Cap_9 bit.
			bool multiFuncInputEnabled = Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_9, (uint) Converter.Bits.Bit3) || Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_11, (uint) Converter.Bits.Bit11);
			// Example: with only Global_Cap_11 Bit11 set, multiFuncInputEnabled is true and
			// cap2FuncInputEnabled is false, so only rows 1 and 2 appear.
			bool cap2FuncInputEnabled = Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_9, (uint) Converter.Bits.Bit3);

			tb_func_input_state_1.Visible = multiFuncInputEnabled;
			label_func_input_state_1.Visible = multiFuncInputEnabled;
			tb_func_input_name_1.Visible = multiFuncInputEnabled;
			label_func_input_name_1.Visible = multiFuncInputEnabled;
			tb_func_input_state_2.Visible = multiFuncInputEnabled;
			label_func_input_state_2.Visible = multiFuncInputEnabled;
			tb_func_input_name_2.Visible = multiFuncInputEnabled;
			label_func_input_name_2.Visible = multiFuncInputEnabled;
			tb_func_input_state_3.Visible = cap2FuncInputEnabled;
			label_func_input_state_3.Visible = cap2FuncInputEnabled;
			tb_func_input_name_3.Visible = cap2FuncInputEnabled;
			label_func_input_name_3.Visible = cap2FuncInputEnabled;
			tb_func_input_state_4.Visible = cap2FuncInputEnabled;
			label_func_input_state_4.Visible = cap2FuncInputEnabled;
			tb_func_input_name_4.Visible = cap2FuncInputEnabled;
			label_func_input_name_4.Visible = cap2FuncInputEnabled;
		}

		/// <summary>
		/// Performs no network request itself; it only asks the editor form to reload every state,
		/// and the result comes back into RefreshState.
		/// </summary>
		void BtnRefreshClick(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// The refresh is queued on the editor form's thread with BeginInvoke, so this
				// handler returns before the new states arrive and the wait cursor is shown only
				// briefly.
				editorForm.BeginInvoke(editorForm.delegateUpdateAllResponseStates);
			}
			catch
			{ /*ignore*/
			}
			// Restored right after the request is queued, whether or not BeginInvoke threw.
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Port 1 is the M1 output; the M2 handler passes 2.
		/// </summary>
		private void BtnClearAlarmM1Click(object sender, EventArgs e)
		{
			ClearIndustrialAlarm(1);
		}

		private void BtnClearAlarmM2Click(object sender, EventArgs e)
		{
			ClearIndustrialAlarm(2);
		}

		/// <summary>
		/// The whole tab is disabled while the blocking UDP request runs so that the user cannot
		/// start a second clear or refresh; it is re-enabled after both success and failure.
		/// </summary>
		private void ClearIndustrialAlarm(byte port)
		{
			// The request below runs synchronously on the UI thread, so the wait cursor covers the
			// whole wait, including retries.
			Cursor.Current = Cursors.WaitCursor;
			Enabled = false;
			// The client is created with timeouts of 1000 ms and 3000 ms and a retry count of 2,
			// using the IP version chosen in the manager configuration.
			var nscmUDPClient = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2, TimeSpan.FromMilliseconds(3000), norvoNia.managerInternetProtocolVersion);
			try
			{
				// Sent to ipAddress4Net, the same address that SetAlarmSourceTextBoxes compares
				// against when it decides to show "Local".
				nscmUDPClient.RequestClearIndustrialAlarm(ipAddress4Net, port, 2, 1000);
				// After a successful clear, all states are reloaded through the editor form so
				// this tab shows the state the switch now reports.
				editorForm.BeginInvoke(editorForm.delegateUpdateAllResponseStates);
			}
			catch (Exception exception)
			{
				// Any failure, including a timeout, is reported to the user and does not leave the
				// tab disabled.
				MessageBoxes.ShowError(exception.Message);
			}
			// Reached after both success and failure, because the catch block does not rethrow.
			Cursor.Current = Cursors.Default;
			Enabled = true;
		}

		/// <summary>
		/// Every box is either filled or reset on each call, so no value from an earlier response
		/// stays on screen after the switch stops answering.
		/// </summary>
		private void RefreshState(List<object> responses)
		{
			// responses[0] is indexed without checking Count, so callers must pass either null or
			// a list with at least one element; an empty list throws here.
			bool responsesExists = (responses != null) && (responses[0] != null);
			// Both stay null unless the matching response is present, and later branches test them
			// instead of testing the list again.
			UDP_Response_State udp_response_state = null;
			UDP_Response_State_2_t udp_response_state_2 = null;

			// With no first response, the second one is ignored even when present.
			if (responsesExists == false)
			{
				label_SwitchOffline.Visible = true;
				TickBlinking.EnableBlinking = true;
			}
			else
			{
				// The items are cast directly, so an item of any other type throws
				// InvalidCastException.
				udp_response_state = (UDP_Response_State) responses[0];
				label_SwitchOffline.Visible = false;
				TickBlinking.EnableBlinking = false;

				// The second response is optional; when it is missing, the IPv6 source fields and
				// the four numbered function inputs are cleared instead of shown.
				if ((responses.Count > 1) && (responses[1] != null))
				{
					udp_response_state_2 = (UDP_Response_State_2_t) responses[1];
				}
			}

			// All alarm output data comes from the first response; the second contributes only the
			// IPv6 source addresses.
			if (responsesExists)
			{
				SetAlarmOutputTextBox(tb_industrial_alarm_m1, udp_response_state.industrial_alarm_1_state);
				// The button depends only on the IPv4 source and the time; an alarm with only an
				// IPv6 source and a time of 0 leaves it disabled even though the source box shows
				// the address.
				SetAlarmOutputClearButton(btn_ClearAlarmM1, udp_response_state.industrial_alarm_1_remote_ip, udp_response_state.industrial_alarm_1_remote_time);

				if (udp_response_state_2 != null)
				{
					// With a second response, the IPv6-aware overload is used, which can also show
					// "Local" when there is a time but no address.
					SetAlarmSourceTextBoxes(tb_industrial_alarm_2_remote_ip, tb_industrial_alarm_2_remote_time, udp_response_state.industrial_alarm_2_remote_ip, udp_response_state_2.IndustrialAlarm2RemoteIPv6, udp_response_state.industrial_alarm_2_remote_time);
					SetAlarmSourceTextBoxes(tb_industrial_alarm_1_remote_ip, tb_industrial_alarm_1_remote_time, udp_response_state.industrial_alarm_1_remote_ip, udp_response_state_2.IndustrialAlarm1RemoteIPv6, udp_response_state.industrial_alarm_1_remote_time);
				}
				else
				{
					// Without a second response, the IPv4-only overload is used, which leaves the
					// source empty when the address is 0.
					SetAlarmSourceTextBoxes(tb_industrial_alarm_2_remote_ip, tb_industrial_alarm_2_remote_time, udp_response_state.industrial_alarm_2_remote_ip, udp_response_state.industrial_alarm_2_remote_time);
					SetAlarmSourceTextBoxes(tb_industrial_alarm_1_remote_ip, tb_industrial_alarm_1_remote_time, udp_response_state.industrial_alarm_1_remote_ip, udp_response_state.industrial_alarm_1_remote_time);
				}

				// Output M2 is filled after both source rows, whereas M1 is filled before them;
				// the order has no effect on the result because each control is set independently.
				SetAlarmOutputTextBox(tb_industrial_alarm_m2, udp_response_state.industrial_alarm_2_state);
				SetAlarmOutputClearButton(btn_ClearAlarmM2, udp_response_state.industrial_alarm_2_remote_ip, udp_response_state.industrial_alarm_2_remote_time);
			}
			else
			{
				ResetReadonlyTextBox(tb_industrial_alarm_m1);
				ResetReadonlyTextBox(tb_industrial_alarm_m2);
				ResetReadonlyTextBox(tb_industrial_alarm_1_remote_ip);
				ResetReadonlyTextBox(tb_industrial_alarm_2_remote_ip);
				ResetReadonlyTextBox(tb_industrial_alarm_1_remote_time);
				ResetReadonlyTextBox(tb_industrial_alarm_2_remote_time);

				// Only Enabled changes here; the buttons keep the visibility set by the
				// constructor.
				btn_ClearAlarmM1.Enabled = false;
				btn_ClearAlarmM2.Enabled = false;
			}

			if (responsesExists)
			{
				// The single function input uses "Shorted" as its closed text while the numbered
				// inputs use "Powered".
				SetFunctionInputTextColor(udp_response_state.func_input_state, tb_func_input_state, ResourcesGlobal.Shorted);
			}
			else
			{
				// The single input state is cleared when offline, but the name line below still
				// runs.
				ResetReadonlyTextBox(tb_func_input_state);
			}
			// The single-input name comes from the local configuration and is written whether or
			// not the switch answered.
			tb_func_input_name.Text = cfg.cfg_Ext.FunktionInputName;

			// Null both when the switch is offline and when only the first response arrived; both
			// cases clear the numbered rows.
			if (udp_response_state_2 != null)
			{
				SetFunctionInputTextColor(udp_response_state_2.io_function_input_1_state, tb_func_input_state_1, ResourcesGlobal.Powered);
				SetFunctionInputTextColor(udp_response_state_2.io_function_input_2_state, tb_func_input_state_2, ResourcesGlobal.Powered);
				SetFunctionInputTextColor(udp_response_state_2.io_function_input_3_state, tb_func_input_state_3, ResourcesGlobal.Powered);
				SetFunctionInputTextColor(udp_response_state_2.io_function_input_4_state, tb_func_input_state_4, ResourcesGlobal.Powered);
				// Unlike the single input, these names come from the switch's response and not
				// from the local configuration.
				tb_func_input_name_1.Text = udp_response_state_2.IoFunktionInput1Name;
				tb_func_input_name_2.Text = udp_response_state_2.IoFunktionInput2Name;
				tb_func_input_name_3.Text = udp_response_state_2.IoFunktionInput3Name;
				tb_func_input_name_4.Text = udp_response_state_2.IoFunktionInput4Name;
			}
			else
			{
				// Resetting the name boxes also replaces the designer default "Unknown: Please
				// Update Manager" with an empty box.
				ResetReadonlyTextBox(tb_func_input_state_1);
				ResetReadonlyTextBox(tb_func_input_state_2);
				ResetReadonlyTextBox(tb_func_input_state_3);
				ResetReadonlyTextBox(tb_func_input_state_4);
				ResetReadonlyTextBox(tb_func_input_name_1);
				ResetReadonlyTextBox(tb_func_input_name_2);
				ResetReadonlyTextBox(tb_func_input_name_3);
				ResetReadonlyTextBox(tb_func_input_name_4);
			}
		}

		/// <summary>
		/// State codes 0-2 show the input as open and 3-5 show it as closed with closedText; within
		/// each group the colour steps through default, green and red. Any other value falls back
		/// to the "unknown" text.
		/// </summary>
		private static void SetFunctionInputTextColor(byte functionInput, TextBox textBox, string closedText)
		{
			// Example: for a numbered input, code 4 shows ResourcesGlobal.Powered in green, and
			// code 2 shows ResourcesGlobal.Open in red.
			switch (functionInput)
			{
				case 0:
					textBox.Text = ResourcesGlobal.Open;
					textBox.BackColor = DefaultBackColor;
					textBox.ForeColor = DefaultForeColor;
					break;
				case 1:
					textBox.Text = ResourcesGlobal.Open;
					textBox.BackColor = Colors.BackColorGreen;
					textBox.ForeColor = Colors.ForeColorGreen;
					break;
				case 2:
					textBox.Text = ResourcesGlobal.Open;
					textBox.BackColor = Colors.BackColorRed;
					textBox.ForeColor = Colors.ForeColorRed;
					break;
				case 3:
					textBox.Text = closedText;
					textBox.BackColor = DefaultBackColor;
					textBox.ForeColor = DefaultForeColor;
					break;
				case 4:
					textBox.Text = closedText;
					textBox.BackColor = Colors.BackColorGreen;
					textBox.ForeColor = Colors.ForeColorGreen;
					break;
				case 5:
					textBox.Text = closedText;
					textBox.BackColor = Colors.BackColorRed;
					textBox.ForeColor = Colors.ForeColorRed;
					break;
				// Covers every byte value above 5, such as 6 or 255.
				default:
					textBox.Text = ResourcesGlobal.UnknownUpdateManager;
					textBox.BackColor = DefaultBackColor;
					textBox.ForeColor = DefaultForeColor;
					break;
			}
		}

		/// <summary>
		/// Codes 0 and 4 mean the contact is shorted and show green, 13 and 14 are forced states
		/// shown blue, and 1-3 and 5-12 are active alarms shown red; unlisted codes show the
		/// "unknown" text.
		/// </summary>
		private void SetAlarmOutputTextBox(TextBox tbAlarmOutput, byte alarmOutput)
		{
			// Example: code 7 shows the power supply 1 or 2 failure text in red; code 15 or above
			// reaches the default case.
			switch (alarmOutput)
			{
				case 0:
					tbAlarmOutput.Text = "Alarm Output not active (Output contact shorted)";
					tbAlarmOutput.BackColor = Colors.BackColorGreen;
					tbAlarmOutput.ForeColor = Colors.ForeColorGreen;
					break;
				case 1:
					tbAlarmOutput.Text = "ALARM OUTPUT ACTIV (Output contact open)";
					tbAlarmOutput.BackColor = Colors.BackColorRed;
					tbAlarmOutput.ForeColor = Colors.ForeColorRed;
					break;
				case 2:
					tbAlarmOutput.Text = "ALARM OUTPUT ACTIV (Output contact open) [Link Down Alarm]";
					tbAlarmOutput.BackColor = Colors.BackColorRed;
					tbAlarmOutput.ForeColor = Colors.ForeColorRed;
					break;
				case 3:
					tbAlarmOutput.Text = "ALARM OUTPUT ACTIV (Output contact open) [Forced On]";
					tbAlarmOutput.BackColor = Colors.BackColorRed;
					tbAlarmOutput.ForeColor = Colors.ForeColorRed;
					break;
				case 4:
					tbAlarmOutput.Text = "ALARM OUTPUT NOT ACTIVE (Output contact shorted) [Forced Off]";
					tbAlarmOutput.BackColor = Colors.BackColorGreen;
					tbAlarmOutput.ForeColor = Colors.ForeColorGreen;
					break;
				case 5:
					tbAlarmOutput.Text = "ALARM OUTPUT ACTIV (Output contact open) [Power Supply 1 Failure]";
					tbAlarmOutput.BackColor = Colors.BackColorRed;
					tbAlarmOutput.ForeColor = Colors.ForeColorRed;
					break;
				case 6:
					tbAlarmOutput.Text = "ALARM OUTPUT ACTIV (Output contact open) [Power Supply 2 Failure]";
					tbAlarmOutput.BackColor = Colors.BackColorRed;
					tbAlarmOutput.ForeColor = Colors.ForeColorRed;
					break;
				case 7:
					tbAlarmOutput.Text = "ALARM OUTPUT ACTIV (Output contact open) [Power Supply 1 or 2 Failure]";
					tbAlarmOutput.BackColor = Colors.BackColorRed;
					tbAlarmOutput.ForeColor = Colors.ForeColorRed;
					break;
				case 8:
					tbAlarmOutput.Text = "ALARM OUTPUT ACTIV (Output contact open) [Local Function Input Shorted]";
					tbAlarmOutput.BackColor = Colors.BackColorRed;
					tbAlarmOutput.ForeColor = Colors.ForeColorRed;
					break;
				case 9:
					tbAlarmOutput.Text = "ALARM OUTPUT ACTIV (Output contact open) [Local Function Input Open]";
					tbAlarmOutput.BackColor = Colors.BackColorRed;
					tbAlarmOutput.ForeColor = Colors.ForeColorRed;
					break;
				case 10:
					tbAlarmOutput.Text = "ALARM OUTPUT ACTIV (Output contact open) [Alarm from Remote/Local Function Input]";
					tbAlarmOutput.BackColor = Colors.BackColorRed;
					tbAlarmOutput.ForeColor = Colors.ForeColorRed;
					break;
				case 11:
					tbAlarmOutput.Text = "ALARM OUTPUT ACTIV (Output contact open) [Alarm from Remote Alarm Destination Table]";
					tbAlarmOutput.BackColor = Colors.BackColorRed;
					tbAlarmOutput.ForeColor = Colors.ForeColorRed;
					break;
				case 12:
					tbAlarmOutput.Text = "ALARM OUTPUT ACTIV (Output contact open) [Alarm from Local Alarm Destination Table]";
					tbAlarmOutput.BackColor = Colors.BackColorRed;
					tbAlarmOutput.ForeColor = Colors.ForeColorRed;
					break;
				// Codes 13 and 14 are the only ones coloured blue.
				case 13:
					tbAlarmOutput.Text = "Output contact shorted (Alarm LED off) [Forced]";
					tbAlarmOutput.BackColor = Colors.BackColorBlue;
					tbAlarmOutput.ForeColor = Colors.ForeColorBlue;
					break;
				case 14:
					tbAlarmOutput.Text = "Output contact open (Alarm LED on) [Forced]";
					tbAlarmOutput.BackColor = Colors.BackColorBlue;
					tbAlarmOutput.ForeColor = Colors.ForeColorBlue;
					break;
				default:
					tbAlarmOutput.Text = ResourcesGlobal.UnknownUpdateManager;
					tbAlarmOutput.BackColor = DefaultBackColor;
					tbAlarmOutput.ForeColor = DefaultForeColor;
					break;
			}
		}

		/// <summary>
		/// Clearing is offered only when the switch reports a source address or a time for that
		/// output; both being 0 means there is nothing to clear.
		/// </summary>
		private static void SetAlarmOutputClearButton(Button button, uint industrialAlarmRemoteIp, uint industrialAlarmRemoteTime)
		{
			// Example: an address of 0 with a time of 120 still enables the button, because either
			// value being non-zero is enough.
			button.Enabled = (industrialAlarmRemoteIp != 0) || (industrialAlarmRemoteTime != 0);
		}

		/// <summary>
		/// IPv4-only overload, used when no second response arrived. Unlike the IPv6 overload, an
		/// address of 0 with a non-zero time leaves the source box empty instead of showing
		/// "Local".
		/// </summary>
		private void SetAlarmSourceTextBoxes(TextBox textBoxRemoteIp, TextBox textBoxRemoteTime, uint responseIp, uint responseTime)
		{
			if (responseIp != 0)
			{
				// Passing an empty IPv6 string makes the device-list lookup match and display the
				// IPv4 text.
				textBoxRemoteIp.Text = Converter.IPAddressFromUint(responseIp).Equals(ipAddress4Net) ? "Local" : GetIpAdressAndNameFromDeviceList(Converter.IPAddress2String(responseIp), "");
				// A source with an address is always shown in red, whether it resolves to "Local"
				// or to another device.
				textBoxRemoteIp.BackColor = Colors.BackColorRed;
				textBoxRemoteIp.ForeColor = Colors.ForeColorRed;
			}
			else
			{
				ResetReadonlyTextBox(textBoxRemoteIp);
			}

			// Time is handled separately from the address, so the time box can be filled while the
			// source box is empty.
			if (responseTime != 0)
			{
				// Times of 4 or less are shown as an alarm still in progress rather than as
				// elapsed time; for example 3 reads "ALARM CURRENTLY ACTIV" while 5 is formatted
				// by Converter.UintTimeToString.
				textBoxRemoteTime.Text = (responseTime <= 4) ? "ALARM CURRENTLY ACTIV" : Converter.UintTimeToString(responseTime);
				textBoxRemoteTime.BackColor = Colors.BackColorRed;
				textBoxRemoteTime.ForeColor = Colors.ForeColorRed;
			}
			else
			{
				ResetReadonlyTextBox(textBoxRemoteTime);
			}
		}

		/// <summary>
		/// Overload used when a second state response was received: the IPv4 source wins when
		/// non-zero, otherwise the IPv6 source is shown unless it equals "::", the value taken to
		/// mean no IPv6 source.
		/// </summary>
		private void SetAlarmSourceTextBoxes(TextBox textBoxRemoteIp, TextBox textBoxRemoteTime, uint responseIp, string IPv6, uint responseTime)
		{
			// Example: an address of 0, an IPv6 of "::" and a time of 7 fail this test and reach
			// the time-only branch, which shows "Local".
			if (responseIp != 0 || IPv6 != "::")
			{
				if (responseIp != 0)
				{
					// A non-zero IPv4 source wins even when an IPv6 source is also reported.
					textBoxRemoteIp.Text = Converter.IPAddressFromUint(responseIp).Equals(ipAddress4Net) ? "Local" : GetIpAdressAndNameFromDeviceList(Converter.IPAddress2String(responseIp), "");
				}
				else
				{
					// Reached only when responseIp is 0, so the IPv4 string passed along is not
					// displayed; with a non-empty IPv6 address the device-list lookup returns the
					// IPv6 text.
					textBoxRemoteIp.Text = IPv6 == cfg.cfg_Ext.IPv6AgentIP ? "Local" : GetIpAdressAndNameFromDeviceList(Converter.IPAddress2String(responseIp), IPv6);
				}
				textBoxRemoteIp.BackColor = Colors.BackColorRed;
				textBoxRemoteIp.ForeColor = Colors.ForeColorRed;
			}
			else if (responseTime != 0)
			{
				// An alarm time with neither an IPv4 nor an IPv6 source is taken to come from the
				// device itself.
				textBoxRemoteIp.Text = "Local";
				textBoxRemoteIp.BackColor = Colors.BackColorRed;
				textBoxRemoteIp.ForeColor = Colors.ForeColorRed;
			}
			else
			{
				ResetReadonlyTextBox(textBoxRemoteIp);
			}

			// Time handling matches the IPv4-only overload, so the two overloads differ only in
			// how the source box is filled.
			if (responseTime != 0)
			{
				// Same threshold as the IPv4-only overload: 4 or less counts as currently active.
				textBoxRemoteTime.Text = (responseTime <= 4) ? "ALARM CURRENTLY ACTIV" : Converter.UintTimeToString(responseTime);
				textBoxRemoteTime.BackColor = Colors.BackColorRed;
				textBoxRemoteTime.ForeColor = Colors.ForeColorRed;
			}
			else
			{
				ResetReadonlyTextBox(textBoxRemoteTime);
			}
		}

		/// <summary>
		/// Takes Control rather than TextBox, and uses the static Control defaults, so a reset box
		/// looks like one that has never been filled.
		/// </summary>
		private static void ResetReadonlyTextBox(Control textBox)
		{
			textBox.Text = string.Empty;
			textBox.BackColor = DefaultBackColor;
			textBox.ForeColor = DefaultForeColor;
		}

		/// <summary>
		/// The IPv6 address is preferred when it is non-empty. The text is prefixed with the name
		/// of the device the main window's device list holds under that address, when it has one.
		/// </summary>
		private string GetIpAdressAndNameFromDeviceList(string ipAdress, string ipv6Address)
		{
			// The IPv6 text is used for the lookup whenever it is non-empty, even when the IPv4
			// string is also supplied.
			string address = string.IsNullOrEmpty(ipv6Address) ? ipAdress : ipv6Address;
			// With no Main window open, mainForm and device stay null and the plain address is
			// returned.
			var mainForm = Application.OpenForms.OfType<Main.Main>().FirstOrDefault();
			// A device matches on either its IPv4 or its active IPv6 address; when several match,
			// the first in enumeration order wins.
			var device = mainForm?.GetAllDevicesSwitchList().Values.FirstOrDefault(s => s.IpAddress == address || s.ActiveIPv6Address == address);
			string switchName = device?.SwitchName;

			if (string.IsNullOrEmpty(ipv6Address))
			{
				if (!string.IsNullOrEmpty(switchName))
				{
					return $"{switchName} ({ipAdress})";
				}
				return ipAdress;
			}

			if (!string.IsNullOrEmpty(switchName))
			{
				return $"{switchName} ({ipv6Address})";
			}
			return ipv6Address;
		}

		/// <summary>
		/// Disposes the designer container before the base class disposes the page and its child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The null check keeps disposal from throwing when no container was ever created.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and positions every control and wires the button handlers. The "Disabled" and
		/// "Unknown: Please Update Manager" texts set here stay only until the constructor or
		/// RefreshState overwrites them, and each SuspendLayout is paired with a ResumeLayout at
		/// the end.
		/// </summary>
		private void InitializeComponent()
		{
			tb_RefreshInterval = new TextBox();
			label2 = new Label();
			btn_Refresh = new Button();
			groupBoxAlarmOutputState = new GroupBox();
			tb_industrial_alarm_2_remote_time = new TextBox();
			tb_industrial_alarm_2_remote_ip = new TextBox();
			label_industrial_alarm_2_remote_time = new Label();
			label_industrial_alarm_2_remote_ip = new Label();
			tb_industrial_alarm_1_remote_time = new TextBox();
			tb_industrial_alarm_1_remote_ip = new TextBox();
			label_industrial_alarm_1_remote_time = new Label();
			btn_ClearAlarmM2 = new Button();
			btn_ClearAlarmM1 = new Button();
			tb_industrial_alarm_m1 = new TextBox();
			tb_industrial_alarm_m2 = new TextBox();
			label_industrial_alarm_1_remote_ip = new Label();
			label_industrial_alarm_m1 = new Label();
			label_industrial_alarm_m2 = new Label();
			groupBoxFunctionInputState = new GroupBox();
			label_func_input_name_4 = new Label();
			tb_func_input_name_4 = new TextBox();
			label_func_input_state_4 = new Label();
			tb_func_input_state_4 = new TextBox();
			label_func_input_name_3 = new Label();
			tb_func_input_name_3 = new TextBox();
			label_func_input_state_3 = new Label();
			tb_func_input_state_3 = new TextBox();
			label_func_input_name_2 = new Label();
			tb_func_input_name_2 = new TextBox();
			label_func_input_state_2 = new Label();
			tb_func_input_state_2 = new TextBox();
			label_func_input_name_1 = new Label();
			tb_func_input_name_1 = new TextBox();
			label_func_input_state_1 = new Label();
			tb_func_input_state_1 = new TextBox();
			label_func_input_name = new Label();
			tb_func_input_name = new TextBox();
			label_func_input_state = new Label();
			tb_func_input_state = new TextBox();
			label_SwitchOffline = new Label();
			groupBoxAlarmOutputState.SuspendLayout();
			groupBoxFunctionInputState.SuspendLayout();
			SuspendLayout();

			// tb_RefreshInterval
			tb_RefreshInterval.Location = new Point(146, 7);
			tb_RefreshInterval.Name = "tb_RefreshInterval";
			tb_RefreshInterval.ReadOnly = true;
			tb_RefreshInterval.Size = new Size(52, 20);
			tb_RefreshInterval.TabIndex = 36;
			tb_RefreshInterval.Text = "Disabled";

			// label2
			label2.Location = new Point(5, 5);
			label2.Name = "label2";
			label2.Size = new Size(140, 23);
			label2.TabIndex = 38;
			label2.Text = "Refresh interval (seconds):";
			label2.TextAlign = ContentAlignment.MiddleLeft;

			// btn_Refresh
			btn_Refresh.Location = new Point(204, 5);
			btn_Refresh.Name = "btn_Refresh";
			btn_Refresh.Size = new Size(109, 23);
			btn_Refresh.TabIndex = 37;
			btn_Refresh.Text = "Manual Refresh";
			btn_Refresh.Click += BtnRefreshClick;

			// groupBoxAlarmOutputState
			groupBoxAlarmOutputState.Controls.Add(tb_industrial_alarm_2_remote_time);
			groupBoxAlarmOutputState.Controls.Add(tb_industrial_alarm_2_remote_ip);
			groupBoxAlarmOutputState.Controls.Add(label_industrial_alarm_2_remote_time);
			groupBoxAlarmOutputState.Controls.Add(label_industrial_alarm_2_remote_ip);
			groupBoxAlarmOutputState.Controls.Add(tb_industrial_alarm_1_remote_time);
			groupBoxAlarmOutputState.Controls.Add(tb_industrial_alarm_1_remote_ip);
			groupBoxAlarmOutputState.Controls.Add(label_industrial_alarm_1_remote_time);
			groupBoxAlarmOutputState.Controls.Add(btn_ClearAlarmM2);
			groupBoxAlarmOutputState.Controls.Add(btn_ClearAlarmM1);
			groupBoxAlarmOutputState.Controls.Add(tb_industrial_alarm_m1);
			groupBoxAlarmOutputState.Controls.Add(tb_industrial_alarm_m2);
			groupBoxAlarmOutputState.Controls.Add(label_industrial_alarm_1_remote_ip);
			groupBoxAlarmOutputState.Controls.Add(label_industrial_alarm_m1);
			groupBoxAlarmOutputState.Controls.Add(label_industrial_alarm_m2);
			groupBoxAlarmOutputState.Location = new Point(8, 34);
			groupBoxAlarmOutputState.Name = "groupBoxAlarmOutputState";
			groupBoxAlarmOutputState.Size = new Size(748, 148);
			groupBoxAlarmOutputState.TabIndex = 39;
			groupBoxAlarmOutputState.TabStop = false;
			groupBoxAlarmOutputState.Text = "Alarm Output State";

			// tb_industrial_alarm_2_remote_time
			tb_industrial_alarm_2_remote_time.Location = new Point(540, 106);
			tb_industrial_alarm_2_remote_time.Name = "tb_industrial_alarm_2_remote_time";
			tb_industrial_alarm_2_remote_time.ReadOnly = true;
			tb_industrial_alarm_2_remote_time.Size = new Size(190, 20);
			tb_industrial_alarm_2_remote_time.TabIndex = 61;

			// tb_industrial_alarm_2_remote_ip
			tb_industrial_alarm_2_remote_ip.Location = new Point(114, 106);
			tb_industrial_alarm_2_remote_ip.Name = "tb_industrial_alarm_2_remote_ip";
			tb_industrial_alarm_2_remote_ip.ReadOnly = true;
			tb_industrial_alarm_2_remote_ip.Size = new Size(304, 20);
			tb_industrial_alarm_2_remote_ip.TabIndex = 62;

			// label_industrial_alarm_2_remote_time
			label_industrial_alarm_2_remote_time.Location = new Point(424, 105);
			label_industrial_alarm_2_remote_time.Name = "label_industrial_alarm_2_remote_time";
			label_industrial_alarm_2_remote_time.Size = new Size(124, 23);
			label_industrial_alarm_2_remote_time.TabIndex = 63;
			label_industrial_alarm_2_remote_time.Text = "Time since last alarm:";
			label_industrial_alarm_2_remote_time.TextAlign = ContentAlignment.MiddleLeft;

			// label_industrial_alarm_2_remote_ip
			label_industrial_alarm_2_remote_ip.Location = new Point(6, 105);
			label_industrial_alarm_2_remote_ip.Name = "label_industrial_alarm_2_remote_ip";
			label_industrial_alarm_2_remote_ip.Size = new Size(111, 23);
			label_industrial_alarm_2_remote_ip.TabIndex = 60;
			label_industrial_alarm_2_remote_ip.Text = "Alarm Source M2:";
			label_industrial_alarm_2_remote_ip.TextAlign = ContentAlignment.MiddleLeft;

			// tb_industrial_alarm_1_remote_time
			tb_industrial_alarm_1_remote_time.Location = new Point(540, 54);
			tb_industrial_alarm_1_remote_time.Name = "tb_industrial_alarm_1_remote_time";
			tb_industrial_alarm_1_remote_time.ReadOnly = true;
			tb_industrial_alarm_1_remote_time.Size = new Size(190, 20);
			tb_industrial_alarm_1_remote_time.TabIndex = 55;

			// tb_industrial_alarm_1_remote_ip
			tb_industrial_alarm_1_remote_ip.Location = new Point(114, 54);
			tb_industrial_alarm_1_remote_ip.Name = "tb_industrial_alarm_1_remote_ip";
			tb_industrial_alarm_1_remote_ip.ReadOnly = true;
			tb_industrial_alarm_1_remote_ip.Size = new Size(304, 20);
			tb_industrial_alarm_1_remote_ip.TabIndex = 58;

			// label_industrial_alarm_1_remote_time
			label_industrial_alarm_1_remote_time.Location = new Point(424, 53);
			label_industrial_alarm_1_remote_time.Name = "label_industrial_alarm_1_remote_time";
			label_industrial_alarm_1_remote_time.Size = new Size(124, 23);
			label_industrial_alarm_1_remote_time.TabIndex = 59;
			label_industrial_alarm_1_remote_time.Text = "Time since last alarm:";
			label_industrial_alarm_1_remote_time.TextAlign = ContentAlignment.MiddleLeft;

			// btn_ClearAlarmM2
			btn_ClearAlarmM2.Location = new Point(655, 79);
			btn_ClearAlarmM2.Name = "btn_ClearAlarmM2";
			btn_ClearAlarmM2.Size = new Size(75, 23);
			btn_ClearAlarmM2.TabIndex = 56;
			btn_ClearAlarmM2.Text = "Clear Alarm";
			btn_ClearAlarmM2.UseVisualStyleBackColor = true;
			btn_ClearAlarmM2.Click += BtnClearAlarmM2Click;

			// btn_ClearAlarmM1
			btn_ClearAlarmM1.Location = new Point(655, 27);
			btn_ClearAlarmM1.Name = "btn_ClearAlarmM1";
			btn_ClearAlarmM1.Size = new Size(75, 23);
			btn_ClearAlarmM1.TabIndex = 57;
			btn_ClearAlarmM1.Text = "Clear Alarm";
			btn_ClearAlarmM1.UseVisualStyleBackColor = true;
			btn_ClearAlarmM1.Click += BtnClearAlarmM1Click;

			// tb_industrial_alarm_m1
			tb_industrial_alarm_m1.Location = new Point(114, 28);
			tb_industrial_alarm_m1.Name = "tb_industrial_alarm_m1";
			tb_industrial_alarm_m1.ReadOnly = true;
			tb_industrial_alarm_m1.Size = new Size(535, 20);
			tb_industrial_alarm_m1.TabIndex = 51;

			// tb_industrial_alarm_m2
			tb_industrial_alarm_m2.Location = new Point(114, 80);
			tb_industrial_alarm_m2.Name = "tb_industrial_alarm_m2";
			tb_industrial_alarm_m2.ReadOnly = true;
			tb_industrial_alarm_m2.Size = new Size(535, 20);
			tb_industrial_alarm_m2.TabIndex = 50;

			// label_industrial_alarm_1_remote_ip
			label_industrial_alarm_1_remote_ip.Location = new Point(6, 53);
			label_industrial_alarm_1_remote_ip.Name = "label_industrial_alarm_1_remote_ip";
			label_industrial_alarm_1_remote_ip.Size = new Size(111, 23);
			label_industrial_alarm_1_remote_ip.TabIndex = 52;
			label_industrial_alarm_1_remote_ip.Text = "Alarm Source M1:";
			label_industrial_alarm_1_remote_ip.TextAlign = ContentAlignment.MiddleLeft;

			// label_industrial_alarm_m1
			label_industrial_alarm_m1.Location = new Point(6, 27);
			label_industrial_alarm_m1.Name = "label_industrial_alarm_m1";
			label_industrial_alarm_m1.Size = new Size(94, 23);
			label_industrial_alarm_m1.TabIndex = 53;
			label_industrial_alarm_m1.Text = "Alarm Output M1:";
			label_industrial_alarm_m1.TextAlign = ContentAlignment.MiddleLeft;

			// label_industrial_alarm_m2
			label_industrial_alarm_m2.Location = new Point(6, 79);
			label_industrial_alarm_m2.Name = "label_industrial_alarm_m2";
			label_industrial_alarm_m2.Size = new Size(95, 23);
			label_industrial_alarm_m2.TabIndex = 54;
			label_industrial_alarm_m2.Text = "Alarm Output M2:";
			label_industrial_alarm_m2.TextAlign = ContentAlignment.MiddleLeft;

			// groupBoxFunctionInputState
			groupBoxFunctionInputState.Controls.Add(label_func_input_name_4);
			groupBoxFunctionInputState.Controls.Add(tb_func_input_name_4);
			groupBoxFunctionInputState.Controls.Add(label_func_input_state_4);
			groupBoxFunctionInputState.Controls.Add(tb_func_input_state_4);
			groupBoxFunctionInputState.Controls.Add(label_func_input_name_3);
			groupBoxFunctionInputState.Controls.Add(tb_func_input_name_3);
			groupBoxFunctionInputState.Controls.Add(label_func_input_state_3);
			groupBoxFunctionInputState.Controls.Add(tb_func_input_state_3);
			groupBoxFunctionInputState.Controls.Add(label_func_input_name_2);
			groupBoxFunctionInputState.Controls.Add(tb_func_input_name_2);
			groupBoxFunctionInputState.Controls.Add(label_func_input_state_2);
			groupBoxFunctionInputState.Controls.Add(tb_func_input_state_2);
			groupBoxFunctionInputState.Controls.Add(label_func_input_name_1);
			groupBoxFunctionInputState.Controls.Add(tb_func_input_name_1);
			groupBoxFunctionInputState.Controls.Add(label_func_input_state_1);
			groupBoxFunctionInputState.Controls.Add(tb_func_input_state_1);
			groupBoxFunctionInputState.Controls.Add(label_func_input_name);
			groupBoxFunctionInputState.Controls.Add(tb_func_input_name);
			groupBoxFunctionInputState.Controls.Add(label_func_input_state);
			groupBoxFunctionInputState.Controls.Add(tb_func_input_state);
			groupBoxFunctionInputState.Location = new Point(8, 188);
			groupBoxFunctionInputState.Name = "groupBoxFunctionInputState";
			groupBoxFunctionInputState.Size = new Size(748, 169);
			groupBoxFunctionInputState.TabIndex = 40;
			groupBoxFunctionInputState.TabStop = false;
			groupBoxFunctionInputState.Text = "Function Input State";

			// label_func_input_name_4
			label_func_input_name_4.Location = new Point(389, 131);
			label_func_input_name_4.Name = "label_func_input_name_4";
			label_func_input_name_4.Size = new Size(145, 23);
			label_func_input_name_4.TabIndex = 64;
			label_func_input_name_4.Text = "Function Input Name 4:";
			label_func_input_name_4.TextAlign = ContentAlignment.MiddleLeft;

			// tb_func_input_name_4
			tb_func_input_name_4.Location = new Point(540, 133);
			tb_func_input_name_4.Name = "tb_func_input_name_4";
			tb_func_input_name_4.ReadOnly = true;
			tb_func_input_name_4.Size = new Size(194, 20);
			tb_func_input_name_4.TabIndex = 62;
			tb_func_input_name_4.Text = "Unknown: Please Update Manager";

			// label_func_input_state_4
			label_func_input_state_4.Location = new Point(6, 131);
			label_func_input_state_4.Name = "label_func_input_state_4";
			label_func_input_state_4.Size = new Size(161, 23);
			label_func_input_state_4.TabIndex = 63;
			label_func_input_state_4.Text = "Function Input 4 (I/O LED 6):";
			label_func_input_state_4.TextAlign = ContentAlignment.MiddleLeft;

			// tb_func_input_state_4
			tb_func_input_state_4.Location = new Point(173, 133);
			tb_func_input_state_4.Name = "tb_func_input_state_4";
			tb_func_input_state_4.ReadOnly = true;
			tb_func_input_state_4.Size = new Size(194, 20);
			tb_func_input_state_4.TabIndex = 61;
			tb_func_input_state_4.Text = "Unknown: Please Update Manager";

			// label_func_input_name_3
			label_func_input_name_3.Location = new Point(389, 105);
			label_func_input_name_3.Name = "label_func_input_name_3";
			label_func_input_name_3.Size = new Size(145, 23);
			label_func_input_name_3.TabIndex = 60;
			label_func_input_name_3.Text = "Function Input Name 3:";
			label_func_input_name_3.TextAlign = ContentAlignment.MiddleLeft;

			// tb_func_input_name_3
			tb_func_input_name_3.Location = new Point(540, 107);
			tb_func_input_name_3.Name = "tb_func_input_name_3";
			tb_func_input_name_3.ReadOnly = true;
			tb_func_input_name_3.Size = new Size(194, 20);
			tb_func_input_name_3.TabIndex = 58;
			tb_func_input_name_3.Text = "Unknown: Please Update Manager";

			// label_func_input_state_3
			label_func_input_state_3.Location = new Point(6, 105);
			label_func_input_state_3.Name = "label_func_input_state_3";
			label_func_input_state_3.Size = new Size(161, 23);
			label_func_input_state_3.TabIndex = 59;
			label_func_input_state_3.Text = "Function Input 3 (I/O LED 5):";
			label_func_input_state_3.TextAlign = ContentAlignment.MiddleLeft;

			// tb_func_input_state_3
			tb_func_input_state_3.Location = new Point(173, 107);
			tb_func_input_state_3.Name = "tb_func_input_state_3";
			tb_func_input_state_3.ReadOnly = true;
			tb_func_input_state_3.Size = new Size(194, 20);
			tb_func_input_state_3.TabIndex = 57;
			tb_func_input_state_3.Text = "Unknown: Please Update Manager";

			// label_func_input_name_2
			label_func_input_name_2.Location = new Point(389, 79);
			label_func_input_name_2.Name = "label_func_input_name_2";
			label_func_input_name_2.Size = new Size(145, 23);
			label_func_input_name_2.TabIndex = 56;
			label_func_input_name_2.Text = "Function Input Name 2:";
			label_func_input_name_2.TextAlign = ContentAlignment.MiddleLeft;

			// tb_func_input_name_2
			tb_func_input_name_2.Location = new Point(540, 81);
			tb_func_input_name_2.Name = "tb_func_input_name_2";
			tb_func_input_name_2.ReadOnly = true;
			tb_func_input_name_2.Size = new Size(194, 20);
			tb_func_input_name_2.TabIndex = 54;
			tb_func_input_name_2.Text = "Unknown: Please Update Manager";

			// label_func_input_state_2
			label_func_input_state_2.Location = new Point(6, 79);
			label_func_input_state_2.Name = "label_func_input_state_2";
			label_func_input_state_2.Size = new Size(161, 23);
			label_func_input_state_2.TabIndex = 55;
			label_func_input_state_2.Text = "Function Input 2 (I/O LED 4):";
			label_func_input_state_2.TextAlign = ContentAlignment.MiddleLeft;

			// tb_func_input_state_2
			tb_func_input_state_2.Location = new Point(173, 81);
			tb_func_input_state_2.Name = "tb_func_input_state_2";
			tb_func_input_state_2.ReadOnly = true;
			tb_func_input_state_2.Size = new Size(194, 20);
			tb_func_input_state_2.TabIndex = 53;
			tb_func_input_state_2.Text = "Unknown: Please Update Manager";

			// label_func_input_name_1
			label_func_input_name_1.Location = new Point(389, 53);
			label_func_input_name_1.Name = "label_func_input_name_1";
			label_func_input_name_1.Size = new Size(145, 23);
			label_func_input_name_1.TabIndex = 52;
			label_func_input_name_1.Text = "Function Input Name 1:";
			label_func_input_name_1.TextAlign = ContentAlignment.MiddleLeft;

			// tb_func_input_name_1
			tb_func_input_name_1.Location = new Point(540, 55);
			tb_func_input_name_1.Name = "tb_func_input_name_1";
			tb_func_input_name_1.ReadOnly = true;
			tb_func_input_name_1.Size = new Size(194, 20);
			tb_func_input_name_1.TabIndex = 50;
			tb_func_input_name_1.Text = "Unknown: Please Update Manager";

			// label_func_input_state_1
			label_func_input_state_1.Location = new Point(6, 53);
			label_func_input_state_1.Name = "label_func_input_state_1";
			label_func_input_state_1.Size = new Size(161, 23);
			label_func_input_state_1.TabIndex = 51;
			label_func_input_state_1.Text = "Function Input 1 (I/O LED 3):";
			label_func_input_state_1.TextAlign = ContentAlignment.MiddleLeft;

			// tb_func_input_state_1
			tb_func_input_state_1.Location = new Point(173, 55);
			tb_func_input_state_1.Name = "tb_func_input_state_1";
			tb_func_input_state_1.ReadOnly = true;
			tb_func_input_state_1.Size = new Size(194, 20);
			tb_func_input_state_1.TabIndex = 49;
			tb_func_input_state_1.Text = "Unknown: Please Update Manager";

			// label_func_input_name
			label_func_input_name.Location = new Point(389, 27);
			label_func_input_name.Name = "label_func_input_name";
			label_func_input_name.Size = new Size(145, 23);
			label_func_input_name.TabIndex = 48;
			label_func_input_name.Text = "Function Input Name:";
			label_func_input_name.TextAlign = ContentAlignment.MiddleLeft;

			// tb_func_input_name
			tb_func_input_name.Location = new Point(540, 29);
			tb_func_input_name.Name = "tb_func_input_name";
			tb_func_input_name.ReadOnly = true;
			tb_func_input_name.Size = new Size(194, 20);
			tb_func_input_name.TabIndex = 46;
			tb_func_input_name.Text = "Unknown: Please Update Manager";

			// label_func_input_state
			label_func_input_state.Location = new Point(6, 27);
			label_func_input_state.Name = "label_func_input_state";
			label_func_input_state.Size = new Size(161, 23);
			label_func_input_state.TabIndex = 47;
			label_func_input_state.Text = "Function Input 1:";
			label_func_input_state.TextAlign = ContentAlignment.MiddleLeft;

			// tb_func_input_state
			tb_func_input_state.Location = new Point(173, 29);
			tb_func_input_state.Name = "tb_func_input_state";
			tb_func_input_state.ReadOnly = true;
			tb_func_input_state.Size = new Size(194, 20);
			tb_func_input_state.TabIndex = 45;
			tb_func_input_state.Text = "Unknown: Please Update Manager";

			// label_SwitchOffline
			label_SwitchOffline.AutoSize = true;
			label_SwitchOffline.Font = new Font("Courier New", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
			label_SwitchOffline.ForeColor = Color.Red;
			label_SwitchOffline.Location = new Point(385, 15);
			label_SwitchOffline.Name = "label_SwitchOffline";
			label_SwitchOffline.Size = new Size(264, 16);
			label_SwitchOffline.TabIndex = 46;
			label_SwitchOffline.Text = "Offline: No response from Device";
			label_SwitchOffline.Visible = false;

			// TabPage_InputOutputState
			AutoScroll = true;
			Controls.Add(label_SwitchOffline);
			Controls.Add(groupBoxFunctionInputState);
			Controls.Add(groupBoxAlarmOutputState);
			Controls.Add(tb_RefreshInterval);
			Controls.Add(label2);
			Controls.Add(btn_Refresh);
			Name = "TabPage_InputOutputState";
			Padding = new Padding(5);
			Size = new Size(763, 634);
			groupBoxAlarmOutputState.ResumeLayout(false);
			groupBoxAlarmOutputState.PerformLayout();
			groupBoxFunctionInputState.ResumeLayout(false);
			groupBoxFunctionInputState.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
