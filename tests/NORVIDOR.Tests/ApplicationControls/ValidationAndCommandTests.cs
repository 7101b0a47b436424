using System;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using Xunit;

namespace NORVIDOR.Tests.ApplicationControls
{
	/// <summary>
	/// The rules the client's dialogs rest on, through the models as the view models use them:
	/// the validation attributes checked by ValidatableBindableBase, and the commands that hand an
	/// action's exception on to the locator. Both run without WPF.
	/// </summary>
	public class ValidationAndCommandTests
	{
		[Fact]
		public void IpRangeStartAboveEndIsReportedOnBothEndsAndClearedOnceFixed()
		{
			// 10.0.0.10 lies above 10.0.0.9 by value, though not as text.
			var range = new IpAddressRange("10.0.0.10", "10.0.0.9");
			Assert.Equal(new[] { "Wrong IP range. The entered IP address should be less than 10.0.0.9." }, range.GetErrorMessages("StartAddress").ToArray());
			Assert.Equal(new[] { "Wrong IP range. The entered IP address should be greater than 10.0.0.10." }, range.GetErrorMessages("EndAddress").ToArray());

			// Changing only the end clears the error on the start as well, so the pair is
			// validated together.
			range.EndAddress = "10.0.0.20";
			Assert.False(range.HasErrors);
			Assert.Empty(range.GetErrorMessages("StartAddress"));
		}

		[Fact]
		public void IpRangeHoldsAtMostTenThousandAddresses()
		{
			var range = new IpAddressRange("10.0.0.1", "10.0.39.16");
			Assert.False(range.HasErrors);
			range.EndAddress = "10.0.39.17";
			// The messages are compared word for word, so they must match the model's text
			// exactly.
			Assert.Equal(new[] { "Wrong IP range. You have selected more then 10000 IP addresses for discover." }, range.GetErrorMessages("EndAddress").ToArray());
			range.EndAddress = "10.0.0.x";
			Assert.Equal(new[] { "Please enter a valid IP address." }, range.GetErrorMessages("EndAddress").ToArray());
		}

		[Fact]
		public void TimeSpanBoundsReportTheLimitAndAGoodValueClearsThem()
		{
			// The allowed range here is 1 s to 10 s, both limits included.
			var udp = new UdpSettingsModel { UDPTimeout = TimeSpan.FromSeconds(11) };
			Assert.Equal("Wrong value. The entered value should be less than or equal to 00h:00min:10s.", udp.ValidationResult);
			udp.UDPTimeout = TimeSpan.Zero;
			Assert.Equal("Wrong value. The entered value should be greater than or equal to 00h:00min:01s.", udp.ValidationResult);
			udp.UDPTimeout = TimeSpan.FromSeconds(5);
			Assert.True(udp.IsValid);
		}

		[Fact]
		public void ImportFieldsMustBeFilledOnlyWhileScheduledImportIsOn()
		{
			// While scheduled import is off, an empty file name is accepted.
			var general = new GeneralSettingsModel { ImportDevicesFile = string.Empty };
			Assert.Empty(general.GetErrorMessages("ImportDevicesFile"));
			general.EnableScheduledImport = true;
			// A name made only of blanks counts as empty.
			general.ImportDevicesFile = " ";
			Assert.Equal(new[] { "Please enter a value." }, general.GetErrorMessages("ImportDevicesFile").ToArray());
			general.ImportDevicesFile = "devices.csv";
			Assert.Empty(general.GetErrorMessages("ImportDevicesFile"));
		}

		[Fact]
		public void AnImportFileLeftEmptyIsReportedOnceScheduledImportIsTurnedOn()
		{
			var general = new GeneralSettingsModel { ImportDevicesFile = string.Empty };
			// Turning the switch on checks the file field again, even though the field itself was
			// not set.
			general.EnableScheduledImport = true;
			Assert.True(general.HasErrors);
			Assert.Equal(new[] { "Please enter a value." }, general.GetErrorMessages("ImportDevicesFile").ToArray());
			general.EnableScheduledImport = false;
			Assert.Empty(general.GetErrorMessages("ImportDevicesFile"));
		}

		[Fact]
		public void CommandHandsTheExceptionOfItsActionOn()
		{
			var recipient = new object();
			Exception handedOn = null;
			// Messenger.Default is shared by every test, so the recipient is unregistered in
			// finally; otherwise later tests would still receive its messages.
			Messenger.Default.Register<GenericMessage<Exception>>(recipient, m => handedOn = m.Content);
			try
			{
				string received = null;
				var failure = new CommandValidationException("Please select a Device-list before.");
				var command = new ExceptionHandlingGenericRelayCommand<string>(p => { received = p; throw failure; }, p => p != null);

				// The second lambda rejects null, so CanExecute(null) is false.
				Assert.False(command.CanExecute(null));
				// Execute does not throw here; the exception from the action reaches the test only
				// as a message.
				command.Execute("list");
				Assert.Equal("list", received);
				Assert.Same(failure, handedOn);
			}
			finally
			{
				Messenger.Default.Unregister(recipient);
			}
		}
	}
}
