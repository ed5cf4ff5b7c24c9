// Stand-in: the Enterprise helpers and small types the Enterprise files call and nobody declares.
using System;
using System.Collections.Generic;

namespace Enterprise
{
	public static class Contract
	{
		public static void NotNull(string name, object value)
		{
			if (value == null) throw new ArgumentNullException(name);
		}

		public static void NotEmpty(string name, string value)
		{
			if (string.IsNullOrEmpty(value)) throw new ArgumentException("Value must not be empty.", name);
		}

		public static void AtLeast<T>(string name, T value, T minimum) where T : IComparable<T>
		{
			if (value.CompareTo(minimum) < 0) throw new ArgumentOutOfRangeException(name, value, "Value must be at least " + minimum + ".");
		}
	}

	public static class Optional
	{
		public static T Locate<T>(IEnumerable<T> items, Func<T, bool> match) where T : class
		{
			foreach (var item in items) if (match(item)) return item;
			return null;
		}
	}

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class LocalKeyAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class FriendlyKeyAttribute : Attribute { }
}

namespace Enterprise.IO { }

namespace Enterprise.ServiceModel
{
	public enum RequestErrorSeverity { Information, Warning, Error, Critical }

	public enum ResponseCodeClass { None, Informational, Successful, Redirection, ClientError, ServerError }

	public interface IExceptionDetail
	{
		string Message { set; }
	}

	public interface IAnomalyDetail
	{
		decimal StatusCode { get; }
		string Message { get; }
		RequestErrorCollection Exceptions { get; }
	}
}
