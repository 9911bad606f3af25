using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
	/// <summary>
	/// Carries the date a recording's retention expires.
	/// </summary>
	public class RetentionExpirationDataContract : DataContractBase
	{
		private const string _ExpirationDatePropertyName = "expirationDate";
		/// <summary>
		/// DateTime is a value type, so ExpirationDate reads as DateTime.MinValue until assigned;
		/// check ExpirationDateHasValue instead.
		/// </summary>
		private DateTime _ExpirationDate;
		private bool _ExpirationDateHasValue;

		/// <summary>
		/// Default constructor
		/// </summary>
		public RetentionExpirationDataContract() : base()
		{
		}

		protected RetentionExpirationDataContract(IDictionary<string, object> json) : base(json)
		{
			// IncludeEvenIfNotDefault keeps a parsed default DateTime as a real value instead of
			// treating it as absent.
			json.SetValue<DateTime>(_ExpirationDatePropertyName, v => ExpirationDate = v, JsonConverters.ToDateTime, JsonBuilderOptions.IncludeEvenIfNotDefault, "RetentionExpirationDataContract"); 
		}

		/// <summary>
		/// Gets or sets the data for ExpirationDate
		/// </summary>
		public DateTime ExpirationDate
		{
			get { return _ExpirationDate;  }
			set 
			{
				_ExpirationDate = value;
				// Any assignment, including DateTime.MinValue, marks the date as set.
				_ExpirationDateHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the ExpirationDate value has been set/deserialized.
		/// </summary>
		public bool ExpirationDateHasValue
		{
			get { return _ExpirationDateHasValue;  }
		}

		/// <summary>
		/// Adds the members of this DataContract to the specified builder.
		/// </summary>
		/// <param name="builder"></param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Written only when set; IncludeEvenIfNotDefault keeps a default DateTime from being
			// dropped.
			builder.AddMember<DateTime>(_ExpirationDatePropertyName, _ExpirationDate, _ExpirationDateHasValue, JsonBuilderOptions.IncludeEvenIfNotDefault, JsonBuilder.SerializeDateTime);
		}

		/// <summary>
		/// Creates an instance of the RetentionExpirationDataContract class from a JSON string.
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static RetentionExpirationDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of the RetentionExpirationDataContract class from a JSON object.
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static RetentionExpirationDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, RetentionExpirationDataContract> factory;
			// Unknown or missing type names fall back to this class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new RetentionExpirationDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, RetentionExpirationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RetentionExpirationDataContract>>();

		/// <summary>
		/// Registers a subtype to be instantiated when it's encountered during deserialization.
		/// </summary>
		/// <param name="typeName"></param>
		/// <param name="factory"></param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RetentionExpirationDataContract> factory)
		{
			// Last registration for a name wins.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Convert.ToString formats the date with the current culture, so this text varies
			// between machines.
			return String.Format("[RetentionExpirationDataContract: ExpirationDate='{0}']", _ExpirationDateHasValue ? Convert.ToString(_ExpirationDate) : "<not set>");
		}
	}
}
