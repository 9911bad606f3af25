using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;
using Json = PELMEDEX.WebServices.Core.JsonConverters;

namespace PELMEDEX.ICWS.Ipa
{
	// @cond PELMEDEX-ICWS-NonCustomerDocumented
	/// <summary>
	/// A user queue value with its display name.
	/// </summary>
	// @endcond
	public class UserQueueValueDataContract : DataContractBase
	{
		// @cond PELMEDEX-ICWS-NonCustomerDocumented
		// Property metadata
		private const string _ValPropertyName = "val";
		private const string _DisplayNamePropertyName = "displayName";
		// Property variables
		private string _Val;
		/// <summary>
		/// Val is read and written with JsonBuilderOptions.None, while DisplayName allows null.
		/// Loosening Val would change what the contract accepts and emits.
		/// </summary>
		private bool _ValHasValue = false;
		private string _DisplayName;
		private bool _DisplayNameHasValue = false;
		// @endcond
		
		/// <summary>
		/// Parameterless constructor.
		/// Constructs an empty data contract.
		/// </summary>
		public UserQueueValueDataContract()
		{
		}

		// @cond PELMEDEX-ICWS-Internal
		// "Dictionary" constructor for deserialization
		protected UserQueueValueDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Val
			json.SetValue(_ValPropertyName, v => Val = v, value => Json.ToString(value),
				JsonBuilderOptions.None, "UserQueueValueDataContract");
			// DisplayName
			json.SetValue(_DisplayNamePropertyName, v => DisplayName = v, value => Json.ToString(value),
				JsonBuilderOptions.AllowNull, "UserQueueValueDataContract");
		}
		// @endcond

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public string Val
		{
			get { return _Val; }
			set
			{
				// Setting Val marks it as set even when the value is null. AddMembers then passes
				// it on with the None option.
				_Val = value;
				_ValHasValue = true;
			}
		}

		/// <summary>
		/// Determines if the Val property has been set.
		/// </summary>
		public bool ValHasValue
		{
			get { return _ValHasValue; }
		}

		/// <summary>
		/// Gets or sets the display name.
		/// </summary>
		public string DisplayName
		{
			get { return _DisplayName; }
			set
			{
				_DisplayName = value;
				_DisplayNameHasValue = true;
			}
		}

		/// <summary>
		/// Determines if the DisplayName property has been set.
		/// </summary>
		public bool DisplayNameHasValue
		{
			get { return _DisplayNameHasValue; }
		}
		
		// @cond PELMEDEX-ICWS-Internal
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written before Val and DisplayName. Each of the two is written only
			// if its HasValue flag is true.
			base.AddMembers(builder);
			// Val
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			// DisplayName
			builder.AddMember(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
		}
		// @endcond

		// @cond PELMEDEX-ICWS-Internal
		/// <summary>
		/// Creates a new instance of the <see cref="UserQueueValueDataContract"/> class from the JSON string.
		/// </summary>
		public static new UserQueueValueDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		// Dictionary factory method
		public static new UserQueueValueDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A factory registered for the JSON type name wins. An absent or unknown name yields a
			// plain instance of this class.
			var subtypeName = json.GetTypeNameOrNull();
			if (subtypeName != null)
			{
				Func<IDictionary<string, object>, UserQueueValueDataContract> factory;
				if (_SubtypeFactories.TryGetValue(subtypeName, out factory))
					return factory(json);
			}
			return new UserQueueValueDataContract(json);
		}

		/// <summary>
		/// Registers a subtype of this data contract.
		/// Allows the <see cref="UserQueueValueDataContract"/> type method deserializers to correctly create the proper .NET
		/// types when encountering a JSON discriminator value.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserQueueValueDataContract> factory)
		{
			// This class derives from DataContractBase, so registration stays local here and there
			// is no base registry to forward to. A repeated name overwrites the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}

		static readonly Dictionary<string, Func<IDictionary<string, object>, UserQueueValueDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, UserQueueValueDataContract>>();
		// @endcond

		/// <summary>
		/// Overriding implementation of <see cref="System.Object.ToString"/> to display <see cref="UserQueueValueDataContract"/>
		/// property values.
		/// </summary>
		public override string ToString()
		{
			// An unset field prints "<not set>", while a field set to null prints as an empty
			// string.
			return string.Format("[UserQueueValueDataContract: " +
				                     "Val='{0}', " +
				                     "DisplayName='{1}']",
				_ValHasValue ? Convert.ToString(_Val) : "<not set>",
				_DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>");
		}
	}
}
