using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// Represents a data instance of the mailbox data type.
	/// </summary>
	public class MailboxDataInstCollItemDataContract : BaseDataInstCollItemDataContract, ISpgValForMailboxSing
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MailboxDataInstCollItemDataContract" /> class.
		/// </summary>
		public MailboxDataInstCollItemDataContract() : base()
		{
			// The type URN for a collection item; it must match the name used in subtype
			// registration.
			__TypeValue = "urn:pelmedex.com:ipa:mailboxDataInstCollItem";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MailboxDataInstCollItemDataContract" /> class from a JSON object.
		/// </summary>
		/// <param name="json">The deserialized JSON object.</param>
		protected MailboxDataInstCollItemDataContract(IDictionary<string, object> json) : base(json)
		{
			// The mailbox value is parsed through its own ConvertFromJson, so a registered value
			// subtype can be built.
			json.SetValue(_ValPropertyName, v => Val = v, o0 => o0.ToObject(MailboxValueDataContract.ConvertFromJson), JsonBuilderOptions.SkipIfNull, "MailboxDataInstCollItemDataContract");
		}

		private const string _ValPropertyName = "val";
		private MailboxValueDataContract _Val;
		private bool _ValHasValue;
		/// <summary>
		/// Gets or sets the property's value.
		/// </summary>
		public MailboxValueDataContract Val { get { return _Val; } set { _Val = value; _ValHasValue = true; } }
		/// <summary>
		/// Gets a value indicating whether the Val property has a value.
		/// </summary>
		public bool ValHasValue { get { return _ValHasValue; } }
		/// <inheritdoc />
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The value is written as a nested data contract only when set and not null.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.SkipIfNull, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Creates an instance of the <see cref="MailboxDataInstCollItemDataContract" /> class from a JSON string.
		/// </summary>
		/// <param name="json">The JSON string to parse.</param>
		/// <returns>An initialized <see cref="MailboxDataInstCollItemDataContract" /> instance.</returns>
		public static MailboxDataInstCollItemDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, MailboxDataInstCollItemDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MailboxDataInstCollItemDataContract>>();

		/// <summary>
		/// Creates an instance of the <see cref="MailboxDataInstCollItemDataContract" /> class from a deserialized JSON object.
		/// </summary>
		/// <param name="json">The deserialized JSON object.</param>
		/// <returns>An initialized <see cref="MailboxDataInstCollItemDataContract" /> instance.</returns>
		public new static MailboxDataInstCollItemDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, MailboxDataInstCollItemDataContract> factory;
			// With no type name or no matching registration, a plain item contract is built.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new MailboxDataInstCollItemDataContract(json);
		}

		/// <summary>
		/// Register a subtype factory that may be used when determining the instance type to create.
		/// </summary>
		/// <param name="typeName">The schema namespace.</param>
		/// <param name="factory">The factory delegate.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MailboxDataInstCollItemDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Also registers with the base item contract so polymorphic parsing from the base
			// finds this subtype.
			BaseDataInstCollItemDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString()
		{
			return string.Format(
				"[MailboxDataInstCollItemDataContract: Val='{0}']",
				_ValHasValue ? Convert.ToString(_Val) : "<not set>"
			);
		}
	}
}
