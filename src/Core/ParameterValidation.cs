using System;
using System.Collections.ObjectModel;

namespace SYRIVO.Sdk.Core
{
	/// <summary>
	/// Checks the arguments of an SDK call before any network call is made.
	/// </summary>
	public static class ParameterValidation
	{
		/// <summary>
		/// Rejects a null value, and an empty string.
		/// </summary>
		/// <param name="name">The parameter's name, carried by the exception.</param>
		/// <param name="value">The parameter's value.</param>
		public static void Validate(string name, object value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(name);
			}
			if (value is string text && text.Length == 0)
			{
				throw new ArgumentException("The value must not be empty.", name);
			}
		}

		/// <summary>
		/// Rejects a null or empty collection, and checks each of its elements as Validate does.
		/// </summary>
		/// <param name="name">The parameter's name, carried by the exception.</param>
		/// <param name="collection">The parameter's value.</param>
		public static void ValidateCollectionAndElements<T>(string name, Collection<T> collection)
		{
			Validate(name, collection);
			if (collection.Count == 0)
			{
				throw new ArgumentException("The collection must not be empty.", name);
			}
			foreach (T element in collection)
			{
				Validate(name, element);
			}
		}
	}
}
