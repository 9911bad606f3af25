using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Permissions;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	/// <remarks/>
	public partial class CreateMemoRequestDataContract : PELMEDEX.WebServices.Core.DataContractBase

	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CreateMemoRequestDataContract"/> class.
		/// </summary>
		public CreateMemoRequestDataContract()
		{
			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CreateMemoRequestDataContract"/> class.
		/// </summary>
		/// <param name="json">The JSON structure from which to create the data contract instance.</param>
		protected CreateMemoRequestDataContract(IDictionary<string, object> json)
			: base(json)
		{
			
				// Each list entry is converted to a string one by one; the field stays unset when
				// the key is absent.
				json.SetValue<List<String>>(
				"userIds",
				v => UserIds = v,
				o => JsonConverters.ToList<String>(
					o,
					o0 => JsonConverters.ToString(o0)),
				JsonBuilderOptions.IsRestriction,
				"CreateMemoRequestDataContract");
			
			
				json.SetValue<List<String>>(
				"workgroups",
				v => Workgroups = v,
				o => JsonConverters.ToList<String>(
					o,
					o0 => JsonConverters.ToString(o0)),
				JsonBuilderOptions.IsRestriction,
				"CreateMemoRequestDataContract");
			
			
				json.SetValue<String>(
				"iconFileName",
				v => IconFileName = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.IsRestriction,
				"CreateMemoRequestDataContract");
			
			
				// The nested memo goes through MemoDataContract.ConvertFromJson, so a "__type"
				// registered there picks the memo subtype.
				json.SetValue<MemoDataContract>(
				"memo",
				v => Memo = v,
				o => JsonConverters.ToObject<MemoDataContract>(o, MemoDataContract.ConvertFromJson),
				JsonBuilderOptions.None,
				"CreateMemoRequestDataContract");
			
			
		}

		/// <summary>
		/// Gets or sets UserIds.
		/// </summary>
		public List<String> UserIds
		{
			get
			{
				return this._UserIds;
			}
			set
			{
				this._UserIds = value;
				// Setting to null still counts as set and will be written as null.
				this._UserIdsHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "UserIds" property has been set.
		/// </summary>
		public Boolean UserIdsHasValue
		{
			get
			{
				return this._UserIdsHasValue;
			}
		}
		
		
		/// <summary>
		/// Gets or sets Workgroups.
		/// </summary>
		public List<String> Workgroups
		{
			get
			{
				return this._Workgroups;
			}
			set
			{
				this._Workgroups = value;
				this._WorkgroupsHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "Workgroups" property has been set.
		/// </summary>
		public Boolean WorkgroupsHasValue
		{
			get
			{
				return this._WorkgroupsHasValue;
			}
		}
		
		
		/// <summary>
		/// Gets or sets IconFileName.
		/// </summary>
		public String IconFileName
		{
			get
			{
				return this._IconFileName;
			}
			set
			{
				this._IconFileName = value;
				this._IconFileNameHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "IconFileName" property has been set.
		/// </summary>
		public Boolean IconFileNameHasValue
		{
			get
			{
				return this._IconFileNameHasValue;
			}
		}
		
		
		/// <summary>
		/// Gets or sets Memo.
		/// </summary>
		public MemoDataContract Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				this._Memo = value;
				this._MemoHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "Memo" property has been set.
		/// </summary>
		public Boolean MemoHasValue
		{
			get
			{
				return this._MemoHasValue;
			}
		}
		
		/// <summary>
		/// Adds the data contract members to the specified JSON builder.
		/// </summary>
		/// <param name="builder">The JSON builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			// Members are emitted only when their flag is true; the options value passed here must
			// match the one used when reading.
			builder.AddMember<List<String>>(
				"userIds",
				this._UserIds,
				this._UserIdsHasValue,
				JsonBuilderOptions.IsRestriction,
				list0 => JsonBuilder.SerializeList<String>(
					list0,
					global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
			
			builder.AddMember<List<String>>(
				"workgroups",
				this._Workgroups,
				this._WorkgroupsHasValue,
				JsonBuilderOptions.IsRestriction,
				list0 => JsonBuilder.SerializeList<String>(
					list0,
					global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
			
			builder.AddMember<String>(
				"iconFileName",
				this._IconFileName,
				this._IconFileNameHasValue,
				JsonBuilderOptions.IsRestriction,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			
			// Unlike the other members this one uses JsonBuilderOptions.None, the same as in the
			// JSON constructor.
			builder.AddMember<MemoDataContract>(
				"memo",
				this._Memo,
				this._MemoHasValue,
				JsonBuilderOptions.None,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Creates a new CreateMemoRequestDataContractinstance based on the given JSON string.
		/// </summary>
		/// <param name="json">A JSON string representing a CreateMemoRequestDataContractstructure.</param>
		/// <returns>A new CreateMemoRequestDataContractinstance.</returns>
		public static new CreateMemoRequestDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Parses the specified JSON structure into a <see cref="CreateMemoRequestDataContract"/>.
		/// </summary>
		/// <param name="json">The JSON structure from which to create the <see cref="CreateMemoRequestDataContract"/> instance.</param>
		/// <returns>A new instance of the <see cref="CreateMemoRequestDataContract"/> class.</returns>
		public new static CreateMemoRequestDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CreateMemoRequestDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			// Unregistered or absent "__type" values produce a plain instance.
			return new CreateMemoRequestDataContract(json);
		}

		/// <summary>
		/// Registers a factory function for the specified subtype.
		/// </summary>
		/// <param name="typeName">The type name.</param>
		/// <param name="factory">The factory.</param>
		/// <remarks>
		/// Registers a subtype to be created in a call to <see cref="ConvertFromJson"/> where the "__type" property on the JSON
		/// contains the specified type name.
		/// </remarks>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateMemoRequestDataContract> factory)
		{
			// This type's registry is separate from any base registry; a later call with the same
			// name overwrites the earlier one.
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>Returns a string representation of the CreateMemoRequestDataContract.</returns>
		public override String ToString()
		{
			// For the two lists only the collection type name is shown, not the IDs or workgroups
			// themselves.
			String userIds = this._UserIdsHasValue ? Convert.ToString(this._UserIds) : "<not set>";
			String workgroups = this._WorkgroupsHasValue ? Convert.ToString(this._Workgroups) : "<not set>";
			String iconFileName = this._IconFileNameHasValue ? Convert.ToString(this._IconFileName) : "<not set>";
			String memo = this._MemoHasValue ? Convert.ToString(this._Memo) : "<not set>";
			return String.Format("[CreateMemoRequestDataContract: UserIds='{0}', Workgroups='{1}', IconFileName='{2}', Memo='{3}']", userIds, workgroups, iconFileName, memo);
		}
		
		private const String _UserIdsPropertyName = "userIds";
		private const String _WorkgroupsPropertyName = "workgroups";
		private const String _IconFileNamePropertyName = "iconFileName";
		private const String _MemoPropertyName = "memo";
		private static readonly Dictionary<String, Func<IDictionary<String, Object>, CreateMemoRequestDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, CreateMemoRequestDataContract>>();
		
		private List<String> _UserIds;
		private Boolean _UserIdsHasValue;
		
		private List<String> _Workgroups;
		private Boolean _WorkgroupsHasValue;
		
		private String _IconFileName;
		private Boolean _IconFileNameHasValue;
		
		private MemoDataContract _Memo;
		private Boolean _MemoHasValue;
	}
}
