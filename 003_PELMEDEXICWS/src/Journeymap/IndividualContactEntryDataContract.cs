using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Journeymap
{
	/// <summary>
	/// 	<para>
	/// 		Represents contact information for an Individual.
	/// 	</para>
	/// 	<para>
	/// 		A pointer to the Individual's related information (FirstName, LastName, IndividualType) along with
	/// 		contact information and any new/updated contact (addresses) information for the Organization
	/// 		and Location that were specified when creating the list Items.
	/// 	</para>
	/// </summary>
	public class IndividualContactEntryDataContract: DataContractBase
	{
		/// <summary>
		/// Maps a JSON type name to a factory for a subclass, so ConvertFromJson can build the
		/// derived type instead of this base class. It is filled only through RegisterSubtype, and
		/// the dictionary itself has no locking.
		/// </summary>
		static readonly Dictionary<string, Func<IDictionary<string, object>, IndividualContactEntryDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, IndividualContactEntryDataContract>>();
		
		/// <summary>
		/// The JSON member name used both when reading in the constructor and when writing in
		/// AddMembers. Changing it changes the wire name in both directions.
		/// </summary>
		private const string _IndividualInfoPropertyName = "individualInfo";
		private IndividualDataContract _IndividualInfo;
		/// <summary>
		/// Becomes true on any assignment, including null. It is never reset, so once set the
		/// member keeps being serialized.
		/// </summary>
		private bool _IndividualInfoHasValue;

		/// <summary>
		/// IndividualInfo
		/// </summary>
		public IndividualDataContract IndividualInfo
		{
			get { return _IndividualInfo; }
			// Every setter marks its member as set, even for null. This is how an explicit null is
			// told apart from a member that was never touched.
			set
			{
				_IndividualInfo = value;
				_IndividualInfoHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether IndividualInfo has a value.
		/// 
		/// These values really can't be the default value unless the service is specifically told to return those values.
		/// Values may be default if the service chooses to return null (because it doesn't know, or is a computed value
		/// that hasn't been asked for yet, or because the user required to fill out the data is not authorized to see it)
		/// </summary>
		/// <value><c>true</c> if IndividualInfo has a value; otherwise, <c>false</c>.</value>
		public bool IndividualInfoHasValue
		{
			get { return _IndividualInfoHasValue; }
		}

		private const string _IndividualAddressesPropertyName = "individualAddresses";
		/// <summary>
		/// The list reference is stored as given, so changes the caller makes to it later are seen
		/// here and when serializing.
		/// </summary>
		private List<EditableAddressDataContract> _IndividualAddresses;
		private bool _IndividualAddressesHasValue;

		/// <summary>
		/// <para>
		/// EditableAddressDataContract indicating the Address information for the Individual.
		/// </para>
		/// <para>
		/// Any EditableAddressDataContract properties that are not populated with either a new
		/// value or a valid Address Item ID will be defaulted to match the Organization or Location that were specified
		/// when creating the list Items.
		/// </para>
		/// <para>
		/// If no Organization or Location are specified, the Organization that is set to “Primary” on the system will be used.
		/// </para>
		/// </summary>
		public List<EditableAddressDataContract> IndividualAddresses
		{
			get { return _IndividualAddresses; }
			// Setting this property, even to null, makes AddMembers emit the member. Leave it
			// unset to keep it out of the request.
			set
			{
				_IndividualAddresses = value;
				_IndividualAddressesHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether IndividualAddresses has a value.
		/// 
		/// These values really can't be the default value unless the service is specifically told to return those values.
		/// Values may be default if the service chooses to return null (because it doesn't know, or is a computed value
		/// that hasn't been asked for yet, or because the user required to fill out the data is not authorized to see it)
		/// </summary>
		/// <value><c>true</c> if IndividualAddresses has a value; otherwise, <c>false</c>.</value>
		public bool IndividualAddressesHasValue
		{
			get { return _IndividualAddressesHasValue; }
		}

		private const string _IndividualContactPropertyName = "individualContact";
		private List<EditableContactDataContract> _IndividualContact;
		private bool _IndividualContactHasValue;

		/// <summary>
		/// <c>EditableContactDataContract</c> indicating the Individual contact information.
		/// </summary>
		public List<EditableContactDataContract> IndividualContact
		{
			get { return _IndividualContact; }
			set
			{
				_IndividualContact = value;
				_IndividualContactHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether IndividualContact has a value.
		/// 
		/// These values really can't be the default value unless the service is specifically told to return those values.
		/// Values may be default if the service chooses to return null (because it doesn't know, or is a computed value
		/// that hasn't been asked for yet, or because the user required to fill out the data is not authorized to see it)
		/// </summary>
		/// <value><c>true</c> if IndividualContact has a value; otherwise, <c>false</c>.</value>
		public bool IndividualContactHasValue
		{
			get { return _IndividualContactHasValue; }
		}

		private const string _IcUserIdPropertyName = "icUserId";
		private string _IcUserId;
		private bool _IcUserIdHasValue;

		/// <summary>
		/// If editing an Individual’s contact information, this value should be specified to identify the Individual being edited.
		/// </summary>
		public string IcUserId
		{
			get { return _IcUserId; }
			set
			{
				_IcUserId = value;
				_IcUserIdHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether IcUserId has a value.
		/// 
		/// These values really can't be the default value unless the service is specifically told to return those values.
		/// Values may be default if the service chooses to return null (because it doesn't know, or is a computed value
		/// that hasn't been asked for yet, or because the user required to fill out the data is not authorized to see it)
		/// </summary>
		/// <value><c>true</c> if IcUserId has a value; otherwise, <c>false</c>.</value>
		public bool IcUserIdHasValue
		{
			get { return _IcUserIdHasValue; }
		}

		private const string _OrganizationNamePropertyName = "organizationName";
		private string _OrganizationName;
		private bool _OrganizationNameHasValue;

		/// <summary>
		/// <para>
		/// Optional default Organization name for any <c>EditableAddressDataContract</c> in <a href="#IndividualAddresses">IndividualAddresses</a> that do not have an
		/// Organization specified.
		/// </para>
		/// <para>
		/// Unless specified, the Organization that was specified when creating the list item will be used.  If
		/// no Organization was specified when creating the list Items, the Organization that is set to “Primary”
		/// on the system will be used.
		/// </para>
		/// </summary>
		public string OrganizationName
		{
			get { return _OrganizationName; }
			set
			{
				_OrganizationName = value;
				_OrganizationNameHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether OrganizationName has a value.
		/// 
		/// These values really can't be the default value unless the service is specifically told to return those values.
		/// Values may be default if the service chooses to return null (because it doesn't know, or is a computed value
		/// that hasn't been asked for yet, or because the user required to fill out the data is not authorized to see it)
		/// </summary>
		/// <value><c>true</c> if OrganizationName has a value; otherwise, <c>false</c>.</value>
		public bool OrganizationNameHasValue
		{
			get { return _OrganizationNameHasValue; }
		}

		private const string _LocationNamePropertyName = "locationName";
		private string _LocationName;
		private bool _LocationNameHasValue;

		/// <summary>
		/// <para>
		/// Optional default Location name for any <c>EditableAddressDataContract</c> that do not have a Location specified.
		/// </para>
		/// 
		/// <para>
		/// Unless specified, the Location that was specified when creating the list item will be used.  If
		/// no Location was specified when creating the list Items, the Location that is set to “Primary”
		/// on the system will be used.
		/// </para>
		/// </summary>
		public string LocationName
		{
			get { return _LocationName; }
			set
			{
				_LocationName = value;
				_LocationNameHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether LocationName has a value.
		/// 
		/// These values really can't be the default value unless the service is specifically told to return those values.
		/// Values may be default if the service chooses to return null (because it doesn't know, or is a computed value
		/// that hasn't been asked for yet, or because the user required to fill out the data is not authorized to see it)
		/// </summary>
		/// <value><c>true</c> if LocationName has a value; otherwise, <c>false</c>.</value>
		public bool LocationNameHasValue
		{
			get { return _LocationNameHasValue; }
		}

		private const string _IndividualIdPropertyName = "individualId";
		private string _IndividualId;
		private bool _IndividualIdHasValue;

		/// <summary>
		/// <para>
		/// Optional identifier of the Individual that all of the specified contact information will be associated with.
		/// </para>
		/// 
		/// <para>
		/// If no Individual is specified, a new Individual will be created.
		/// </para>
		/// </summary>
		public string IndividualId
		{
			get { return _IndividualId; }
			set
			{
				_IndividualId = value;
				_IndividualIdHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether IndividualId has a value.
		/// 
		/// These values really can't be the default value unless the service is specifically told to return those values.
		/// Values may be default if the service chooses to return null (because it doesn't know, or is a computed value
		/// that hasn't been asked for yet, or because the user required to fill out the data is not authorized to see it)
		/// </summary>
		/// <value><c>true</c> if IndividualId has a value; otherwise, <c>false</c>.</value>
		public bool IndividualIdHasValue
		{
			get { return _IndividualIdHasValue; }
		}

		
		
		/// <summary>
		/// Initializes a new instance of the <see cref="IndividualContactEntryDataContract"/> class with the default values.
		/// </summary>
		public IndividualContactEntryDataContract()
		{
		}

		/// <summary>
		/// Builds an instance from a parsed JSON object. The base class reads its own members
		/// first, then each known member is applied through its property setter. Those setters mark
		/// the member as set, so a deserialized instance writes back the same members it read.
		/// </summary>
		protected IndividualContactEntryDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Nested objects are built through IndividualDataContract.ConvertFromJson. That method
			// may return a registered subtype of that class rather than the class itself.
			json.SetValue(_IndividualInfoPropertyName, v => IndividualInfo = v, o0 => o0.ToObject(IndividualDataContract.ConvertFromJson), JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualContactEntryDataContract");
			// Each list element is converted one at a time with the element type's own
			// ConvertFromJson.
			json.SetValue(_IndividualAddressesPropertyName, v => IndividualAddresses = v, o0 => o0.ToList((o1) => o1.ToObject(EditableAddressDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualContactEntryDataContract");
			json.SetValue(_IndividualContactPropertyName, v => IndividualContact = v, o0 => o0.ToList((o1) => o1.ToObject(EditableContactDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualContactEntryDataContract");
			// The last argument names this type, so JsonExtensions can report which contract a bad
			// member belongs to.
			json.SetValue(_IcUserIdPropertyName, v => IcUserId = v, JsonConverters.ToString, JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualContactEntryDataContract");
			json.SetValue(_OrganizationNamePropertyName, v => OrganizationName = v, JsonConverters.ToString, JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualContactEntryDataContract");
			json.SetValue(_LocationNamePropertyName, v => LocationName = v, JsonConverters.ToString, JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualContactEntryDataContract");
			json.SetValue(_IndividualIdPropertyName, v => IndividualId = v, JsonConverters.ToString, JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualContactEntryDataContract");
		}

		/// <summary>
		/// Writes only the members whose HasValue flag is true. The base members are written first,
		/// so the base class's output comes before this class's members.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
            // With IncludeNullAndDefaultValues, a member that was set to null is still written, as
            // an explicit null.
            builder.AddMember(_IndividualInfoPropertyName, _IndividualInfo, _IndividualInfoHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, JsonBuilder.SerializeDataContract);
            // Both lists are written element by element, with each element going through its own
            // data contract serialization.
            builder.AddMember(_IndividualAddressesPropertyName, _IndividualAddresses, _IndividualAddressesHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_IndividualContactPropertyName, _IndividualContact, _IndividualContactHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_IcUserIdPropertyName, _IcUserId, _IcUserIdHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, JsonBuilder.SerializeString);
            builder.AddMember(_OrganizationNamePropertyName, _OrganizationName, _OrganizationNameHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, JsonBuilder.SerializeString);
			builder.AddMember(_LocationNamePropertyName, _LocationName, _LocationNameHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, JsonBuilder.SerializeString);
			builder.AddMember(_IndividualIdPropertyName, _IndividualId, _IndividualIdHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Parses the text as one JSON object and then goes through the same subtype lookup that
		/// ConvertFromJson uses.
		/// </summary>
		public static IndividualContactEntryDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static IndividualContactEntryDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A missing type name, or a name that was never registered, falls back to the plain
			// base class.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, IndividualContactEntryDataContract> converter;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out converter))
			{
				return converter(json);
			}
			else
			{
				return new IndividualContactEntryDataContract(json);
			}
		}

		/// <summary>
		/// Registering the same type name again replaces the earlier factory; no error is raised. A
		/// null name throws, because the dictionary does not accept null keys.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, IndividualContactEntryDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

        /// <summary>
        /// Members that were never set show as &lt;not set&gt;. A member that was set to null shows
        /// as empty quotes, so the two cases can be told apart.
        /// </summary>
        public override string ToString()
        {
            return "[IndividualContactEntryDataContract: IndividualInfo='"+(_IndividualInfoHasValue?Convert.ToString(_IndividualInfo):"<not set>")+"', IndividualAddresses='"+(_IndividualAddressesHasValue?Convert.ToString(_IndividualAddresses):"<not set>")+"', IndividualContact='"+(_IndividualContactHasValue?Convert.ToString(_IndividualContact):"<not set>")+"', IcUserId='"+(_IcUserIdHasValue?Convert.ToString(_IcUserId):"<not set>")+"', OrganizationName='"+(_OrganizationNameHasValue?Convert.ToString(_OrganizationName):"<not set>")+"', LocationName='"+(_LocationNameHasValue?Convert.ToString(_LocationName):"<not set>")+"', IndividualId='"+(_IndividualIdHasValue?Convert.ToString(_IndividualId):"<not set>")+"']";
        }
	}
}
