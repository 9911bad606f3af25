using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Journeymap
{
	/// <summary>
	/// 	<para>
	/// 		Contact information for an Individual.
	/// 	</para>
	/// 	<para>
	/// 		An Individual reference along with contact information for the Organization and Location that were specified
	/// 		when creating the list Items.
	/// 	</para>
	/// 	<para>
	/// 		Version 8.0
	/// 	</para>
	/// </summary>
	public class IndividualEditableContactEntryDataContract: DataContractBase
	{
		/// <summary>
		/// Maps a JSON type name to a factory for a subclass. It is filled only by RegisterSubtype
		/// and is shared by all instances of this type.
		/// </summary>
		static readonly Dictionary<string, Func<IDictionary<string, object>, IndividualEditableContactEntryDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, IndividualEditableContactEntryDataContract>>();
		
		/// <summary>
		/// The JSON member name used for reading and for writing. Both directions must keep using
		/// the same constant.
		/// </summary>
		private const string _FirstNamePropertyName = "firstName";
		private string _FirstName;
		/// <summary>
		/// True once FirstName has been assigned, including when it was assigned null. Only set
		/// members are sent to the service.
		/// </summary>
		private bool _FirstNameHasValue;

		/// <summary>
		/// Optional new FirstName for the Individual.  FirstName &amp; LastName combined can not exceed 100 characters.
		/// </summary>
		public string FirstName
		{
			get { return _FirstName; }
			set
			{
				_FirstName = value;
				_FirstNameHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether FirstName has a value.
		/// 
		/// These values really can't be the default value unless the service is specifically told to return those values.
		/// Values may be default if the service chooses to return null (because it doesn't know, or is a computed value
		/// that hasn't been asked for yet, or because the user required to fill out the data is not authorized to see it)
		/// </summary>
		/// <value><c>true</c> if FirstName has a value; otherwise, <c>false</c>.</value>
		public bool FirstNameHasValue
		{
			get { return _FirstNameHasValue; }
		}

		private const string _LastNamePropertyName = "lastName";
		private string _LastName;
		private bool _LastNameHasValue;

		/// <summary>
		/// Optional new LastName for the Individual.  FirstName &amp; LastName combined can not exceed 100 characters.
		/// </summary>
		public string LastName
		{
			get { return _LastName; }
			set
			{
				_LastName = value;
				_LastNameHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether LastName has a value.
		/// 
		/// These values really can't be the default value unless the service is specifically told to return those values.
		/// Values may be default if the service chooses to return null (because it doesn't know, or is a computed value
		/// that hasn't been asked for yet, or because the user required to fill out the data is not authorized to see it)
		/// </summary>
		/// <value><c>true</c> if LastName has a value; otherwise, <c>false</c>.</value>
		public bool LastNameHasValue
		{
			get { return _LastNameHasValue; }
		}

		private const string _ContactIdPropertyName = "contactId";
		private string _ContactId;
		private bool _ContactIdHasValue;

		/// <summary>
		/// Optional Contact ID.  If specified, will be used to identify a contact for updating information. If not specified, new
		/// contact will be created. Can not be null or empty if updating an existing contact.
		/// </summary>
		public string ContactId
		{
			get { return _ContactId; }
			set
			{
				_ContactId = value;
				_ContactIdHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether ContactId has a value.
		/// 
		/// These values really can't be the default value unless the service is specifically told to return those values.
		/// Values may be default if the service chooses to return null (because it doesn't know, or is a computed value
		/// that hasn't been asked for yet, or because the user required to fill out the data is not authorized to see it)
		/// </summary>
		/// <value><c>true</c> if ContactId has a value; otherwise, <c>false</c>.</value>
		public bool ContactIdHasValue
		{
			get { return _ContactIdHasValue; }
		}

		private const string _ContactTypePropertyName = "contactType";
		/// <summary>
		/// An int cannot be null, so ContactTypeHasValue is the only way to tell an unset value
		/// from 0. The doc comment lists 0 as Email.
		/// </summary>
		private int _ContactType;
		private bool _ContactTypeHasValue;

		/// <summary>
		/// <para>
		/// New ContactType for the Contact to create or update.  Should be an Enum corresponding to one of the following Contact Types:
		/// </para>
		/// <ul>
		/// <li>
		/// <p>0 = Email</p>
		/// </li>
		/// <li>
		/// <p>1 = Instant Messenger</p>
		/// </li>
		/// </ul>
		/// <p>
		/// Can not be null.
		/// </p>
		/// </summary>
		public int ContactType
		{
			get { return _ContactType; }
			// Assigning 0 still marks the member as set. It is then serialized as 0 and not left
			// out.
			set
			{
				_ContactType = value;
				_ContactTypeHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether ContactType has a value.
		/// 
		/// These values really can't be the default value unless the service is specifically told to return those values.
		/// Values may be default if the service chooses to return null (because it doesn't know, or is a computed value
		/// that hasn't been asked for yet, or because the user required to fill out the data is not authorized to see it)
		/// </summary>
		/// <value><c>true</c> if ContactType has a value; otherwise, <c>false</c>.</value>
		public bool ContactTypeHasValue
		{
			get { return _ContactTypeHasValue; }
		}

		private const string _ContactValuePropertyName = "contactValue";
		private string _ContactValue;
		private bool _ContactValueHasValue;

		/// <summary>
		/// New email or instant messenger string.  Max length of 50 characters.  Can not be null or empty.
		/// </summary>
		public string ContactValue
		{
			get { return _ContactValue; }
			// The setter does not check the length limit or reject null or empty values. Any such
			// rules are left to the service.
			set
			{
				_ContactValue = value;
				_ContactValueHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether ContactValue has a value.
		/// 
		/// These values really can't be the default value unless the service is specifically told to return those values.
		/// Values may be default if the service chooses to return null (because it doesn't know, or is a computed value
		/// that hasn't been asked for yet, or because the user required to fill out the data is not authorized to see it)
		/// </summary>
		/// <value><c>true</c> if ContactValue has a value; otherwise, <c>false</c>.</value>
		public bool ContactValueHasValue
		{
			get { return _ContactValueHasValue; }
		}

		private const string _IndividualTypeNamePropertyName = "individualTypeName";
		private string _IndividualTypeName;
		private bool _IndividualTypeNameHasValue;

		/// <summary>
		/// Optional IndividualType name for any new Individual that is created.
		/// </summary>
		public string IndividualTypeName
		{
			get { return _IndividualTypeName; }
			set
			{
				_IndividualTypeName = value;
				_IndividualTypeNameHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether IndividualTypeName has a value.
		/// 
		/// These values really can't be the default value unless the service is specifically told to return those values.
		/// Values may be default if the service chooses to return null (because it doesn't know, or is a computed value
		/// that hasn't been asked for yet, or because the user required to fill out the data is not authorized to see it)
		/// </summary>
		/// <value><c>true</c> if IndividualTypeName has a value; otherwise, <c>false</c>.</value>
		public bool IndividualTypeNameHasValue
		{
			get { return _IndividualTypeNameHasValue; }
		}

		private const string _OrganizationNamePropertyName = "organizationName";
		private string _OrganizationName;
		private bool _OrganizationNameHasValue;

		/// <summary>
		/// <para>
		/// Optional Organization name for the contact.
		/// </para>
		///  <para>
		/// If not specified, Organization will default to the Organization that was specified when creating the
		/// list Item.  If no Organization was specified when creating the list Items, the Organization that is set
		/// to “Primary” on the system will be used.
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
		/// Optional Location name for the contact.
		/// </para>
		/// 
		/// <para>
		/// If not specified, Location will default to the Location that was specified when creating the
		/// list Item.  If no Location was specified when creating the list Items, the Location that is set
		/// to “Primary” on the system will be used.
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
		/// Optional identifier of the Individual that all of the specified contact information will be associated with,
		/// or pointer to an Individual (IndividualItemId) that should be created.
		/// </para>
		/// 
		/// <para>
		/// If no Individual is specified, a new Individual will be created.
		/// </para>
		/// 
		/// <para>
		/// IndividualId must be specified or new Individual will be created if any of the following are specified:
		/// </para>
		/// 
		/// <ul>
		/// <li>
		/// <p>FirstName, LastName, IndividualTypeName</p>
		/// </li>
		/// </ul>
		/// 
		/// <para>
		/// Otherwise, contact information will be ignored if neither IndividualId nor any of the fields specified above are provided.
		/// </para>
		/// 
		/// <para>
		/// User ID’s have Organization/Location properties and should only be for creation of new Individuals (or those users with a blank Organization/Location).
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
		/// Initializes a new instance of the <see cref="IndividualEditableContactEntryDataContract"/> class with the default values.
		/// </summary>
		public IndividualEditableContactEntryDataContract()
		{
		}

		/// <summary>
		/// Reads each known member from the parsed JSON object through its property setter, so a
		/// member that was read is also marked as set.
		/// </summary>
		protected IndividualEditableContactEntryDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_FirstNamePropertyName, v => FirstName = v, JsonConverters.ToString, JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualEditableContactEntryDataContract");
			json.SetValue(_LastNamePropertyName, v => LastName = v, JsonConverters.ToString, JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualEditableContactEntryDataContract");
			json.SetValue(_ContactIdPropertyName, v => ContactId = v, JsonConverters.ToString, JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualEditableContactEntryDataContract");
			// contactType is read through ToInt32, while every other member here is read as a
			// string.
			json.SetValue(_ContactTypePropertyName, v => ContactType = v, JsonConverters.ToInt32, JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualEditableContactEntryDataContract");
			json.SetValue(_ContactValuePropertyName, v => ContactValue = v, JsonConverters.ToString, JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualEditableContactEntryDataContract");
			json.SetValue(_IndividualTypeNamePropertyName, v => IndividualTypeName = v, JsonConverters.ToString, JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualEditableContactEntryDataContract");
			json.SetValue(_OrganizationNamePropertyName, v => OrganizationName = v, JsonConverters.ToString, JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualEditableContactEntryDataContract");
			json.SetValue(_LocationNamePropertyName, v => LocationName = v, JsonConverters.ToString, JsonBuilderOptions.IncludeNullAndDefaultValues, "IndividualEditableContactEntryDataContract");
			// Only individualId uses the default options, not IncludeNullAndDefaultValues. Its
			// handling of null or default values can therefore differ from the members around it,
			// and it must stay in step with the matching AddMember call.
			json.SetValue(_IndividualIdPropertyName, v => IndividualId = v, JsonConverters.ToString, default(JsonBuilderOptions), "IndividualEditableContactEntryDataContract");
		}

		/// <summary>
		/// Emits each member whose HasValue flag is true, after the members written by the base
		/// class.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_FirstNamePropertyName, _FirstName, _FirstNameHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, JsonBuilder.SerializeString);
			builder.AddMember(_LastNamePropertyName, _LastName, _LastNameHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, JsonBuilder.SerializeString);
			builder.AddMember(_ContactIdPropertyName, _ContactId, _ContactIdHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, JsonBuilder.SerializeString);
			// ContactType is written with SerializeInt, so a set value of 0 is sent as the number
			// 0.
			builder.AddMember(_ContactTypePropertyName, _ContactType, _ContactTypeHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, JsonBuilder.SerializeInt);
			builder.AddMember(_ContactValuePropertyName, _ContactValue, _ContactValueHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, JsonBuilder.SerializeString);
			builder.AddMember(_IndividualTypeNamePropertyName, _IndividualTypeName, _IndividualTypeNameHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, JsonBuilder.SerializeString);
			builder.AddMember(_OrganizationNamePropertyName, _OrganizationName, _OrganizationNameHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, JsonBuilder.SerializeString);
			builder.AddMember(_LocationNamePropertyName, _LocationName, _LocationNameHasValue, JsonBuilderOptions.IncludeNullAndDefaultValues, JsonBuilder.SerializeString);
			// Uses default options to match how individualId is read. Changing one of these calls
			// without the other would make reading and writing handle this member differently.
			builder.AddMember(_IndividualIdPropertyName, _IndividualId, _IndividualIdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
		}

		public static IndividualEditableContactEntryDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// With no type name, or a name that has no registered factory, this builds this class
		/// directly.
		/// </summary>
		public static IndividualEditableContactEntryDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, IndividualEditableContactEntryDataContract> converter;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out converter))
			{
				return converter(json);
			}
			else
			{
				return new IndividualEditableContactEntryDataContract(json);
			}
		}

		/// <summary>
		/// A later registration for the same name replaces the earlier factory. A null name throws
		/// on the dictionary write.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, IndividualEditableContactEntryDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

        /// <summary>
        /// Members that were never set print as &lt;not set&gt;. A member set to null prints as
        /// empty quotes.
        /// </summary>
        public override string ToString()
        {
            return "[IndividualEditableContactEntryDataContract: FirstName='"+(_FirstNameHasValue?Convert.ToString(_FirstName):"<not set>")+"', LastName='"+(_LastNameHasValue?Convert.ToString(_LastName):"<not set>")+"', ContactId='"+(_ContactIdHasValue?Convert.ToString(_ContactId):"<not set>")+"', ContactType='"+(_ContactTypeHasValue?Convert.ToString(_ContactType):"<not set>")+"', ContactValue='"+(_ContactValueHasValue?Convert.ToString(_ContactValue):"<not set>")+"', IndividualTypeName='"+(_IndividualTypeNameHasValue?Convert.ToString(_IndividualTypeName):"<not set>")+"', OrganizationName='"+(_OrganizationNameHasValue?Convert.ToString(_OrganizationName):"<not set>")+"', LocationName='"+(_LocationNameHasValue?Convert.ToString(_LocationName):"<not set>")+"', IndividualId='"+(_IndividualIdHasValue?Convert.ToString(_IndividualId):"<not set>")+"']";
        }
	}
}
