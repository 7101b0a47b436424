/*
 * Adds Data Annotations validation to bindable models. The distinct error messages of each
 * validated property are kept in a dictionary keyed by property name, and a property with no
 * errors has no entry. Validation runs when a value is stored through SetAndValidate, when a
 * change is raised by expression, or for every property at once through ValidateAllProperties.
 * When a property's set of messages changes, HasErrors, ValidationResult and IsValid are re-raised
 * and ErrorsChanged fires.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using GalaSoft.MvvmLight;
using Telerik.Windows.Data;

namespace RalreTra.Application.Controls.ViewModel.Base
{
	public class ValidatableBindableBase : ObservableObject, INotifyDataErrorInfo
	{
		/// <summary>
		/// Get errors as IEnumerable.
		/// </summary>
		public IEnumerable GetErrors(string propertyName)
		{
			yield break;
		}

		/// <summary>
		/// Get errors as IEnumerable of list.
		/// </summary>
		public IEnumerable<string> GetErrorMessages(string propertyName)
		{
			// This is a lazy iterator: the lock and lookup happen only when a caller enumerates,
			// and the lock is held until that enumeration finishes.
			lock (_errors)
			{
				if (_errors.ContainsKey(propertyName) && _errors[propertyName] != null)
				{
					if (_errors[propertyName].Any())
					{
						foreach (var val in _errors[propertyName])
						{
							yield return val;
						}
					}
				}
			}
		}

		private readonly Dictionary<string, List<string>> _errors = new Dictionary<string, List<string>>();

		[Display(AutoGenerateField = false)]
		public virtual bool HasErrors
		{
			// True when any property has an entry; an entry is removed, not emptied, once its
			// property validates cleanly.
			get { return _errors.Keys.Any(key => _errors[key] != null); }
		}

		[Display(AutoGenerateField = false)]
		public bool IsValid
		{
			get { return !HasErrors; }
		}

		[Display(AutoGenerateField = false)]
		public string ValidationResult
		{
			get
			{
				if (HasErrors)
				{
					return _errors.First().Value.First();
				}

				return "OK";
			}
		}
		[Display(AutoGenerateField = false)]
		public KeyValuePair<string, List<string>> ValidationResultWithPropertyName
		{
			get
			{
				if (HasErrors)
				{
					return _errors.First();
				}

				// With no errors, this gives a pair with "OK" as both the name and the only
				// message.
				return new KeyValuePair<string, List<string>>("OK", new List<string> { "OK" });
			}
		}

		/// <summary>
		/// Occures when a property validation result changes.
		/// </summary>
		public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		#region Validate Properties
		/// <summary>
		/// Validates current property using Data Annotations.
		/// </summary>
		protected void ValidateProperty<T>(Expression<Func<T>> propertyExpression)
		{
			// The expression is compiled and invoked on every call to read the property's current
			// value; a body that is not a member access is ignored.
			var func = propertyExpression.Compile();
			var body = propertyExpression.Body as MemberExpression;

			if (body != null)
			{
				var propertyName = body.Member.Name;
				ValidateProperty(propertyName, func());
			}
		}

		/// <summary>
		/// Validates current property using Data Annotations.
		/// </summary>
		protected void ValidateProperty<T>(string propertyName, T value)
		{
			// Copied into a list before _errors changes: GetErrorMessages is lazy, so enumerating
			// it later would read the new messages instead of the old ones.
			var oldErrorMessages = GetErrorMessages(propertyName); //lijst met vorige fouten
			IList<string> oldErrors = new List<string>(); //kopie ervan
			foreach (var val in oldErrorMessages)
			{
				oldErrors.Add(val.ToString());
			}

			var results = new List<ValidationResult>(); //nieuwe validatie
			var ctx = new ValidationContext(this, null, null)
			{
				MemberName = propertyName
			};

			// MemberName must name a property of this type, otherwise TryValidateProperty throws
			// an ArgumentException.
			Validator.TryValidateProperty(value, ctx, results);
			var hasChanged = false; //true indien de fouten van de betreffende property veranderd zijn
			// 1 -> current was null -> OK
			//<=>
			//2 -> nieuwe properties, geen errors
			//3 -> zelfde properties, testen of de errors gelijk zijn

			if (results.Any())
			{
				if (_errors.ContainsKey(propertyName))
				{
					_errors[propertyName] = results.Select(c => c.ErrorMessage).Distinct().ToList(); //de lijst vervangen
				}
				else
				{
					_errors.Add(propertyName, results.Select(c => c.ErrorMessage).Distinct().ToList());
				}

				// Compares as sets: old {Required} and new {Required, Too long} give a common
				// count of 1 against a new count of 2, so a change is reported; a reordering alone
				// is not.
				var common = _errors[propertyName].Intersect(oldErrors).ToList();
				if (common.Count != oldErrors.Count || common.Count != _errors[propertyName].Count)
					hasChanged = true;
			}
			else
			{
				// A clean result removes the entry, and counts as a change only if there were
				// errors before.
				_errors.Remove(propertyName);
				if (oldErrors.Count > 0)
					hasChanged = true;
			}

			if (hasChanged == true)
			{
				// These calls go back through the RaisePropertyChanged override, which validates
				// HasErrors, ValidationResult and IsValid themselves. They carry only Display
				// attributes, which do not validate, so they get no errors, hasChanged stays false
				// and the recursion ends.
				RaisePropertyChanged(() => HasErrors);
				RaisePropertyChanged(() => ValidationResult);
				RaisePropertyChanged(() => IsValid);
				if (ErrorsChanged != null)
					ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Every property change raised by expression also re-validates that property, reading its
		/// value through the expression.
		/// </summary>
		public override void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
		{
			base.RaisePropertyChanged(propertyExpression);
			ValidateProperty(propertyExpression);
		}

		/// <summary>
		/// Set value and validate current domain.
		/// </summary>
		protected bool SetAndValidate<T>(Expression<Func<T>> propertyExpression, ref T field, T newValue)
		{
			var body = propertyExpression.Body as MemberExpression;
			var updated = Set(propertyExpression, ref field, newValue);

			// Validation runs only when Set stored a different value, so assigning an equal value
			// leaves the current errors untouched.
			if (updated && body != null)
			{
				var propertyName = body.Member.Name;
				ValidateProperty(propertyName, newValue);
			}
			return updated;
		}

		public void ValidateAllProperties()
		{
			foreach (var x in GetType().GetProperties())
			{
				// Indexers are skipped because GetValue is called without index arguments; every
				// other public property is validated, HasErrors and the other status properties
				// included.
				if (!x.GetIndexParameters().Any())
				{
					var value = x.GetValue(this, null);
					ValidateProperty(x.Name, value);
				}
			}
		}

		#endregion
	}
}
