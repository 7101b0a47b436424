/*
 * Data-annotation rules for the client models. ValidatorBase turns the message returned by each
 * subclass's Check into a ValidationResult tied to the validated member, and lets subclasses read
 * a sibling property by name through reflection. Some rules compare the value with a fixed limit,
 * some with another field (IP range, password pair), and some ask controller services resolved
 * through the service locator (MAC address, username, configuration file). Several act only while
 * a flag on the attribute or the model is set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net;
using System.Numerics;
using CommonServiceLocator;
using RalreTra.Application.Controls.Model;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Files;
using RalreTra.Common.Messaging.Settings;

namespace RalreTra.Application.Controls.Helpers.Validation
{
    // The rules the models check through ValidatableBindableBase. Each attribute is named after the
    // case it rejects (LessThan... rejects a value below its limit); an empty value is left to
    // [Required].

    public abstract class ValidatorBase : ValidationAttribute
    {
        /// <summary>
        /// The message becomes ErrorMessageString, which subclasses use as a format string with
        /// their limit or the other field's value.
        /// </summary>
        protected ValidatorBase(string errorMessage) : base(errorMessage) { }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var message = Check(value, validationContext);
            // Passing MemberName ties the error to the bound property; a null message means the
            // value passes.
            return message == null ? ValidationResult.Success : new ValidationResult(message, new[] { validationContext.MemberName });
        }

        /// <summary>The error message for a value this rule rejects, else null.</summary>
        protected abstract string Check(object value, ValidationContext context);

        protected static object Other(ValidationContext context, string propertyName)
        {
            // The named property must exist on the validated type, as GetProperty gives null for
            // an unknown name and the call then throws.
            return context.ObjectType.GetProperty(propertyName).GetValue(context.ObjectInstance, null);
        }

        protected static bool IsEmpty(object value)
        {
            // Examples: null, "  ", '\0', 0 and 0.0 count as empty; false and the string "0" do
            // not.
            return value == null || value is string s && s.Trim().Length == 0 || value is char c && c == '\0'
                || value is IConvertible && !(value is string) && !(value is char) && !(value is bool) && Convert.ToDouble(value) == 0;
        }
    }

    public class StringLengthValidatorAttribute : ValidatorBase
    {
        private readonly int _maximumLength;
        public StringLengthValidatorAttribute(int maximumLength, string errorMessage) : base(errorMessage) { _maximumLength = maximumLength; }
        protected override string Check(object value, ValidationContext context)
        {
            // The length is taken from ToString, so a number is measured by its digits. With
            // maximumLength 10, 10 characters pass and 11 fail; the message gets the limit as {0}.
            return value != null && value.ToString().Length > _maximumLength ? string.Format(ErrorMessageString, _maximumLength) : null;
        }
    }

    public class LessThanValueValidatorAttribute : ValidatorBase
    {
        private readonly double _minimum;
        public LessThanValueValidatorAttribute(double minimum, string errorMessage) : base(errorMessage) { _minimum = minimum; }
        protected override string Check(object value, ValidationContext context)
        {
            return value != null && Convert.ToDouble(value) < _minimum ? string.Format(ErrorMessageString, _minimum) : null;
        }
    }

    public class GreaterThanValueValidatorAttribute : ValidatorBase
    {
        private readonly double _maximum;
        public GreaterThanValueValidatorAttribute(double maximum, string errorMessage) : base(errorMessage) { _maximum = maximum; }
        protected override string Check(object value, ValidationContext context)
        {
            // A value equal to the maximum passes; with maximum 100, 101 fails.
            return value != null && Convert.ToDouble(value) > _maximum ? string.Format(ErrorMessageString, _maximum) : null;
        }
    }

    /// <summary>The limit is given in seconds; the message gets it three times, as {0:hh}, {1:mm} and {2:ss}.</summary>
    public class LessThanTimeSpanValidatorAttribute : ValidatorBase
    {
        private readonly TimeSpan _minimum;
        /// <summary>
        /// Example: 90 seconds becomes 00:01:30, and a message "{0:hh}:{1:mm}:{2:ss}" then shows
        /// 00:01:30.
        /// </summary>
        public LessThanTimeSpanValidatorAttribute(double minimumSeconds, string errorMessage) : base(errorMessage) { _minimum = TimeSpan.FromSeconds(minimumSeconds); }
        protected override string Check(object value, ValidationContext context)
        {
            // Null and values that are not a TimeSpan pass; a value equal to the limit passes.
            return value is TimeSpan t && t < _minimum ? string.Format(ErrorMessageString, _minimum, _minimum, _minimum) : null;
        }
    }

    public class GreaterThanTimeSpanValidatorAttribute : ValidatorBase
    {
        private readonly TimeSpan _maximum;
        public GreaterThanTimeSpanValidatorAttribute(double maximumSeconds, string errorMessage) : base(errorMessage) { _maximum = TimeSpan.FromSeconds(maximumSeconds); }
        protected override string Check(object value, ValidationContext context)
        {
            // As with the lower limit, equal passes and non-TimeSpan values pass.
            return value is TimeSpan t && t > _maximum ? string.Format(ErrorMessageString, _maximum, _maximum, _maximum) : null;
        }
    }

    public class IpAddressValidationAttribute : ValidatorBase
    {
        public IpAddressValidationAttribute() : base("Please enter a valid IP address.") { }
        protected override string Check(object value, ValidationContext context)
        {
            var text = value as string;
            // Null or empty text passes. A value that is not a string also passes, as the cast
            // gives null.
            return string.IsNullOrEmpty(text) || Parse(text) != null ? null : ErrorMessageString;
        }

        /// <summary>An IPv6 address or a dotted IPv4 address of four parts, else null.</summary>
        internal static IPAddress Parse(string text)
        {
            IPAddress address;
            // TryParse alone accepts short forms such as "10.1" or "1", so dotted text must have
            // exactly four parts. Any text with a colon is taken as IPv6.
            return text != null && IPAddress.TryParse(text, out address) && (text.Contains(":") || text.Split('.').Length == 4) ? address : null;
        }
    }

    /// <summary>
    /// Compares an address with the one in another property: with start and end of a range, the
    /// start must not lie above the end and the range must hold at most maxCount addresses.
    /// </summary>
    public abstract class IpRangeValidatorBase : ValidatorBase
    {
        private readonly string _otherProperty;
        private readonly int _maxCount;
        private readonly string _countErrorMessage;
        /// <summary>
        /// True when the validated property is the range start and the other property is its end.
        /// </summary>
        private readonly bool _isStart;

        protected IpRangeValidatorBase(bool isStart, string otherProperty, int maxCount, string orderErrorMessage, string countErrorMessage)
            : base(orderErrorMessage)
        {
            _isStart = isStart;
            _otherProperty = otherProperty;
            _maxCount = maxCount;
            _countErrorMessage = countErrorMessage;
        }

        protected override string Check(object value, ValidationContext context)
        {
            var other = Other(context, _otherProperty) as string;
            IPAddress address = IpAddressValidationAttribute.Parse(value as string), otherAddress = IpAddressValidationAttribute.Parse(other);
            // Invalid or missing addresses, and a mix of IPv4 and IPv6, are left to other rules.
            if (address == null || otherAddress == null || address.AddressFamily != otherAddress.AddressFamily)
                return null;
            var difference = _isStart ? ToNumber(otherAddress) - ToNumber(address) : ToNumber(address) - ToNumber(otherAddress);
            if (difference < 0)
                return string.Format(ErrorMessageString, other);
            // The count includes both ends: 4 + 1 = 5 addresses, so maxCount 5 passes and 4 fails.
            // The order message gets the other address as {0}, the count message the limit.
            return difference + 1 > _maxCount ? string.Format(_countErrorMessage, _maxCount) : null;
        }

        private static BigInteger ToNumber(IPAddress address)
        {
            // GetAddressBytes is big-endian and BigInteger reads little-endian, hence the reverse.
            // The appended zero byte keeps the number positive when the top byte is 128 or more,
            // e.g. 192.168.0.1.
            return new BigInteger(Enumerable.Reverse(address.GetAddressBytes()).Concat(new byte[] { 0 }).ToArray());
        }
    }

    public class LessThanIPValidatorAttribute : IpRangeValidatorBase
    {
        /// <summary>
        /// Placed on the start field, naming the end property.
        /// </summary>
        public LessThanIPValidatorAttribute(string endProperty, int maxCount, string orderErrorMessage, string countErrorMessage)
            : base(true, endProperty, maxCount, orderErrorMessage, countErrorMessage) { }
    }

    public class GreaterThanIpValidatorAttribute : IpRangeValidatorBase
    {
        /// <summary>
        /// Placed on the end field, naming the start property.
        /// </summary>
        public GreaterThanIpValidatorAttribute(string startProperty, int maxCount, string orderErrorMessage, string countErrorMessage)
            : base(false, startProperty, maxCount, orderErrorMessage, countErrorMessage) { }
    }

    /// <summary>
    /// With checkUnique the controller is asked whether another predefined device (one with another
    /// id, read from idProperty) already has this MAC address.
    /// </summary>
    public class MACAddressValidationAttribute : ValidatorBase
    {
        private readonly string _idProperty;
        private readonly bool _checkUnique;
        public MACAddressValidationAttribute(string idProperty, bool checkUnique) : base("This MAC Address is already existing.") { _idProperty = idProperty; _checkUnique = checkUnique; }
        protected override string Check(object value, ValidationContext context)
        {
            var mac = value as string;
            // Without checkUnique, or with an empty address, no service call is made.
            if (!_checkUnique || string.IsNullOrEmpty(mac))
                return null;
            // The id property must hold a non-null int, as the value is unboxed directly.
            var response = ServiceLocator.Current.GetInstance<ISettingsFacade>().IsPredefinedDeviceUnique(
                new RequestUniquePredefinedDeviceConfirmationMessage { DeviceId = (int)Other(context, _idProperty), MACAddress = mac });
            // A null response counts as unique.
            return response == null || response.PredefinedDeviceIsUnique ? null : ErrorMessageString;
        }
    }

    /// <summary>
    /// Only while the user model asks for the password (ValidatePassword): the value must be given
    /// and must match the other password field once that one is filled in.
    /// </summary>
    public class PasswordValidationAttribute : ValidatorBase
    {
        private readonly string _otherProperty;
        public PasswordValidationAttribute(string otherProperty) : base("Please enter a password.") { _otherProperty = otherProperty; }
        protected override string Check(object value, ValidationContext context)
        {
            var user = context.ObjectInstance as UserModel;
            if (user == null || !user.ValidatePassword)
                return null;
            var password = value as string;
            var other = Other(context, _otherProperty) as string;
            // While the other field is empty, any non-empty password passes. A mismatch gives the
            // same message as an empty password.
            return string.IsNullOrEmpty(password) || !string.IsNullOrEmpty(other) && other != password ? ErrorMessageString : null;
        }
    }

    /// <summary>
    /// Only while the user model asks for it (ValidateUsername): the server must know no other
    /// user (one with another id, read from idProperty) of this name.
    /// </summary>
    public class UsernameValidationAttribute : ValidatorBase
    {
        private readonly string _idProperty;
        public UsernameValidationAttribute(string idProperty) : base("This username is already used.") { _idProperty = idProperty; }
        protected override string Check(object value, ValidationContext context)
        {
            var user = context.ObjectInstance as UserModel;
            var username = value as string;
            // No service call is made for other model types, while the flag is off, or for an
            // empty name.
            if (user == null || !user.ValidateUsername || string.IsNullOrEmpty(username))
                return null;
            // The id property must hold a non-null int, as it is unboxed directly. The service is
            // called on each validation of this property.
            return ServiceLocator.Current.GetInstance<IUsersFacade>().IsUsernameUnique(username, (int)Other(context, _idProperty)) ? null : ErrorMessageString;
        }
    }

    /// <summary>With notInPast, a date before now is rejected.</summary>
    public class DateTimeValidationAttribute : ValidatorBase
    {
        private readonly bool _notInPast;
        public DateTimeValidationAttribute(bool notInPast) : base("The date and time must not lie in the past.") { _notInPast = notInPast; }
        protected override string Check(object value, ValidationContext context)
        {
            // Compared with local time from DateTime.Now. Values that are not a DateTime pass, as
            // does any date while notInPast is false.
            return _notInPast && value is DateTime d && d < DateTime.Now ? ErrorMessageString : null;
        }
    }

    /// <summary>The name of a configuration file the controller holds (GetConfigFilesOnServer).</summary>
    public class FileValidationAttribute : ValidatorBase
    {
        public FileValidationAttribute() : base("This file is not on the controller.") { }
        protected override string Check(object value, ValidationContext context)
        {
            var name = value as string;
            if (string.IsNullOrEmpty(name))
                return null;
            // The full file list is fetched from the controller on each check of a non-empty name.
            var response = ServiceLocator.Current.GetInstance<ISettingsFacade>().GetConfigFilesOnServer(new RequestGetConfigFilesOnServerMessage());
            // A null response or file list rejects the name, just as a missing entry does.
            return response != null && response.ConfigFilesOnServer != null && response.ConfigFilesOnServer.Contains(name) ? null : ErrorMessageString;
        }
    }

    /// <summary>While the bool property named by enabledProperty is true, the value must not be empty (nor 0).</summary>
    public class ValidateEmptyIfEnabledAttribute : ValidatorBase
    {
        private readonly string _enabledProperty;
        public ValidateEmptyIfEnabledAttribute(string enabledProperty) : base("Please enter a value.") { _enabledProperty = enabledProperty; }
        protected override string Check(object value, ValidationContext context)
        {
            // The enabled property must hold a bool, as it is unboxed directly. While it is false,
            // any value passes.
            return (bool)Other(context, _enabledProperty) && IsEmpty(value) ? ErrorMessageString : null;
        }
    }
}
