/*
 * Holds the 24 inputs of an interaction-resolve request and moves them between a parsed JSON
 * dictionary and a JsonBuilder. Each value sits in a backing field beside a HasValue flag that
 * only the property setter raises, so an explicit false, zero or null can be told apart from a
 * value that was never supplied. Inbound data runs CreateFromJson, then ConvertFromJson, which
 * either hands the dictionary to a factory registered under its type name or runs the protected
 * constructor, whose SetValue calls feed each key through a converter into the setters. Outbound,
 * AddMembers passes each value with its flag and option to the builder after the base class has
 * added its own members. IcInteractionId is the only member marked RequiredAndNotNull in both
 * directions; every other member is Optional.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap {

	/// <summary>
	/// The inputs to the resolve interaction method.  The IC Interaction ID is required.
	/// </summary>
	public class ResolveInteractionDataContract : global::PELMEDEX.WebServices.Core.DataContractBase {
	
		/// <summary>
		/// Every member follows the same three-part pattern: a constant JSON key, a backing value
		/// field and a HasValue flag. The key constant is used by both the constructor and
		/// AddMembers, so renaming it changes the wire name in both directions at once, and a new
		/// member needs all three fields plus matching lines in the constructor, the property list,
		/// AddMembers and ToString.
		/// </summary>
		private const string _InteractionAddressPropertyName = "interactionAddress";
		/// <summary>
		/// Reads as null until a value is assigned through InteractionAddress; the null alone does
		/// not say whether it was never sent or was sent as null, which is what the flag below
		/// records.
		/// </summary>
		private string _InteractionAddress;
		/// <summary>
		/// Starts false and is raised only by the InteractionAddress setter; no shown code lowers
		/// it again, so once set it stays set for the life of the object.
		/// </summary>
		private bool _InteractionAddressHasValue;
		
		/// <summary>
		/// The key of the one member whose option is RequiredAndNotNull, both when read in the
		/// constructor and when written in AddMembers.
		/// </summary>
		private const string _IcInteractionIdPropertyName = "icInteractionId";
		private string _IcInteractionId;
		private bool _IcInteractionIdHasValue;
		
		private const string _IndivIdPropertyName = "indivId";
		private string _IndivId;
		private bool _IndivIdHasValue;
		
		private const string _AppIndivIdPropertyName = "appIndivId";
		private string _AppIndivId;
		private bool _AppIndivIdHasValue;
		
		private const string _ExtIdPropertyName = "extId";
		private string _ExtId;
		private bool _ExtIdHasValue;
		
		private const string _ExtSourcePropertyName = "extSource";
		private string _ExtSource;
		private bool _ExtSourceHasValue;
		
		private const string _DisplayNamePropertyName = "displayName";
		private string _DisplayName;
		private bool _DisplayNameHasValue;
		
		private const string _LastNamePropertyName = "lastName";
		private string _LastName;
		private bool _LastNameHasValue;
		
		private const string _FirstNamePropertyName = "firstName";
		private string _FirstName;
		private bool _FirstNameHasValue;
		
		private const string _MiddleNamePropertyName = "middleName";
		private string _MiddleName;
		private bool _MiddleNameHasValue;
		
		private const string _OrgNamePropertyName = "orgName";
		private string _OrgName;
		private bool _OrgNameHasValue;
		
		private const string _OrgIdPropertyName = "orgId";
		private string _OrgId;
		private bool _OrgIdHasValue;
		
		private const string _AppOrgIdPropertyName = "appOrgId";
		private string _AppOrgId;
		private bool _AppOrgIdHasValue;
		
		private const string _LocationIdPropertyName = "locationId";
		private string _LocationId;
		private bool _LocationIdHasValue;
		
		private const string _LocationNamePropertyName = "locationName";
		private string _LocationName;
		private bool _LocationNameHasValue;
		
		private const string _AttributeNamePropertyName = "attributeName";
		private string _AttributeName;
		private bool _AttributeNameHasValue;
		
		/// <summary>
		/// The four bool members default to false, so without their flags an explicit false and an
		/// absent key would look the same; for example an unset IsDefinitiveResult reads false with
		/// IsDefinitiveResultHasValue false, while a supplied false reads false with the flag true.
		/// </summary>
		private const string _IsDefinitiveResultPropertyName = "isDefinitiveResult";
		private bool _IsDefinitiveResult;
		private bool _IsDefinitiveResultHasValue;
		
		private const string _IsStopSourcePropertyName = "isStopSource";
		private bool _IsStopSource;
		private bool _IsStopSourceHasValue;
		
		private const string _ReplicatePropertyName = "replicate";
		private bool _Replicate;
		private bool _ReplicateHasValue;
		
		/// <summary>
		/// The two int members default to 0, and their flags separate a supplied 0 from a missing
		/// value in the same way the bool flags do.
		/// </summary>
		private const string _InteractionTypePropertyName = "interactionType";
		private int _InteractionType;
		private bool _InteractionTypeHasValue;
		
		private const string _OriginPropertyName = "origin";
		private int _Origin;
		private bool _OriginHasValue;
		
		private const string _IcInteractionAttributePropertyName = "icInteractionAttribute";
		private string _IcInteractionAttribute;
		private bool _IcInteractionAttributeHasValue;
		
		private const string _IsPrivatePropertyName = "isPrivate";
		private bool _IsPrivate;
		private bool _IsPrivateHasValue;
		
		private const string _SourcePropertyName = "source";
		private string _Source;
		private bool _SourceHasValue;
		

		/// <summary>
		/// Leaves every flag false, so an object built here serializes no member as present until
		/// its setters are called; IcInteractionId is the one whose option is RequiredAndNotNull
		/// and so the one to assign before the object reaches AddMembers.
		/// </summary>
		public ResolveInteractionDataContract() {
		}
	
		/// <summary>
		/// Protected, so outside code reaches it only through ConvertFromJson; subclasses whose
		/// factories are registered with RegisterSubtype can chain to it so the members declared
		/// here are read for them too. The base constructor runs on the same dictionary before any
		/// line below.
		/// </summary>
		protected ResolveInteractionDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json) {
			// Each SetValue call names the key, a lambda that writes through the public setter (so
			// the HasValue flag rises whenever the lambda is invoked), a converter, an option and
			// this type's name. The calls follow the field declaration order, and AddMembers
			// writes the keys in that same order.
			json.SetValue(_InteractionAddressPropertyName, v => { InteractionAddress = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			// The only read using RequiredAndNotNull, matching the class summary that the IC
			// Interaction ID is required; every other key is read with Optional.
			json.SetValue(_IcInteractionIdPropertyName, v => { IcInteractionId = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.RequiredAndNotNull, "ResolveInteractionDataContract");
			json.SetValue(_IndivIdPropertyName, v => { IndivId = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_AppIndivIdPropertyName, v => { AppIndivId = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_ExtIdPropertyName, v => { ExtId = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_ExtSourcePropertyName, v => { ExtSource = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_DisplayNamePropertyName, v => { DisplayName = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_LastNamePropertyName, v => { LastName = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_FirstNamePropertyName, v => { FirstName = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_MiddleNamePropertyName, v => { MiddleName = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_OrgNamePropertyName, v => { OrgName = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_OrgIdPropertyName, v => { OrgId = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_AppOrgIdPropertyName, v => { AppOrgId = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_LocationIdPropertyName, v => { LocationId = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_LocationNamePropertyName, v => { LocationName = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_AttributeNamePropertyName, v => { AttributeName = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			// Bool members use the ToBoolean converter and the int members further down use
			// ToInt32, so the converter chosen here must match the property type the lambda
			// assigns to, or the lambda will not compile.
			json.SetValue(_IsDefinitiveResultPropertyName, v => { IsDefinitiveResult = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_IsStopSourcePropertyName, v => { IsStopSource = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_ReplicatePropertyName, v => { Replicate = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			// InteractionType is kept as a plain int; no range check or mapping to named values
			// happens in this class, so any value ToInt32 yields is stored as is.
			json.SetValue(_InteractionTypePropertyName, v => { InteractionType = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_OriginPropertyName, v => { Origin = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_IcInteractionAttributePropertyName, v => { IcInteractionAttribute = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			json.SetValue(_IsPrivatePropertyName, v => { IsPrivate = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
			// Last key read; a member added to the class needs its own SetValue line here or it
			// will never be filled from incoming JSON.
			json.SetValue(_SourcePropertyName, v => { Source = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "ResolveInteractionDataContract");
		}
	
		/// <summary>Gets or sets the value of interactionAddress.</summary>
		public string InteractionAddress {
			get { return _InteractionAddress; }
			// The setter raises the flag on every assignment, including null, so assigning null
			// marks the member as supplied rather than clearing it.
			set { _InteractionAddress = value; _InteractionAddressHasValue = true; }
		}
		
		/// <summary>
		/// Read-only view of the flag; there is no setter, so the only way to make it true is to
		/// assign InteractionAddress.
		/// </summary>
		public bool InteractionAddressHasValue {
			get { return _InteractionAddressHasValue; }
		}
		
		/// <summary>Gets or sets the value of icInteractionId.</summary>
		public string IcInteractionId {
			get { return _IcInteractionId; }
			// Assigning null here still raises IcInteractionIdHasValue, so the flag alone does not
			// show that the required value is non-null; the RequiredAndNotNull option passed with
			// the value in AddMembers is what covers the null case.
			set { _IcInteractionId = value; _IcInteractionIdHasValue = true; }
		}
		
		/// <summary>
		/// Lets callers check whether the required id was ever supplied before reading
		/// IcInteractionId, which is null when it was not.
		/// </summary>
		public bool IcInteractionIdHasValue {
			get { return _IcInteractionIdHasValue; }
		}
		
		/// <summary>Gets or sets the value of indivId.</summary>
		public string IndivId {
			get { return _IndivId; }
			set { _IndivId = value; _IndivIdHasValue = true; }
		}
		
		public bool IndivIdHasValue {
			get { return _IndivIdHasValue; }
		}
		
		/// <summary>Gets or sets the value of appIndivId.</summary>
		public string AppIndivId {
			get { return _AppIndivId; }
			set { _AppIndivId = value; _AppIndivIdHasValue = true; }
		}
		
		public bool AppIndivIdHasValue {
			get { return _AppIndivIdHasValue; }
		}
		
		/// <summary>Gets or sets the value of extId.</summary>
		public string ExtId {
			get { return _ExtId; }
			set { _ExtId = value; _ExtIdHasValue = true; }
		}
		
		public bool ExtIdHasValue {
			get { return _ExtIdHasValue; }
		}
		
		/// <summary>Gets or sets the value of extSource.</summary>
		public string ExtSource {
			get { return _ExtSource; }
			set { _ExtSource = value; _ExtSourceHasValue = true; }
		}
		
		public bool ExtSourceHasValue {
			get { return _ExtSourceHasValue; }
		}
		
		/// <summary>Gets or sets the value of displayName.</summary>
		public string DisplayName {
			get { return _DisplayName; }
			set { _DisplayName = value; _DisplayNameHasValue = true; }
		}
		
		public bool DisplayNameHasValue {
			get { return _DisplayNameHasValue; }
		}
		
		/// <summary>Gets or sets the value of lastName.</summary>
		public string LastName {
			get { return _LastName; }
			set { _LastName = value; _LastNameHasValue = true; }
		}
		
		public bool LastNameHasValue {
			get { return _LastNameHasValue; }
		}
		
		/// <summary>Gets or sets the value of firstName.</summary>
		public string FirstName {
			get { return _FirstName; }
			set { _FirstName = value; _FirstNameHasValue = true; }
		}
		
		public bool FirstNameHasValue {
			get { return _FirstNameHasValue; }
		}
		
		/// <summary>Gets or sets the value of middleName.</summary>
		public string MiddleName {
			get { return _MiddleName; }
			set { _MiddleName = value; _MiddleNameHasValue = true; }
		}
		
		public bool MiddleNameHasValue {
			get { return _MiddleNameHasValue; }
		}
		
		/// <summary>Gets or sets the value of orgName.</summary>
		public string OrgName {
			get { return _OrgName; }
			set { _OrgName = value; _OrgNameHasValue = true; }
		}
		
		public bool OrgNameHasValue {
			get { return _OrgNameHasValue; }
		}
		
		/// <summary>Gets or sets the value of orgId.</summary>
		public string OrgId {
			get { return _OrgId; }
			set { _OrgId = value; _OrgIdHasValue = true; }
		}
		
		public bool OrgIdHasValue {
			get { return _OrgIdHasValue; }
		}
		
		/// <summary>Gets or sets the value of appOrgId.</summary>
		public string AppOrgId {
			get { return _AppOrgId; }
			set { _AppOrgId = value; _AppOrgIdHasValue = true; }
		}
		
		public bool AppOrgIdHasValue {
			get { return _AppOrgIdHasValue; }
		}
		
		/// <summary>Gets or sets the value of locationId.</summary>
		public string LocationId {
			get { return _LocationId; }
			set { _LocationId = value; _LocationIdHasValue = true; }
		}
		
		public bool LocationIdHasValue {
			get { return _LocationIdHasValue; }
		}
		
		/// <summary>Gets or sets the value of locationName.</summary>
		public string LocationName {
			get { return _LocationName; }
			set { _LocationName = value; _LocationNameHasValue = true; }
		}
		
		public bool LocationNameHasValue {
			get { return _LocationNameHasValue; }
		}
		
		/// <summary>Gets or sets the value of attributeName.</summary>
		public string AttributeName {
			get { return _AttributeName; }
			set { _AttributeName = value; _AttributeNameHasValue = true; }
		}
		
		public bool AttributeNameHasValue {
			get { return _AttributeNameHasValue; }
		}
		
		/// <summary>Gets or sets the value of isDefinitiveResult.</summary>
		public bool IsDefinitiveResult {
			get { return _IsDefinitiveResult; }
			// Assigning false still raises the flag, so a caller can send an explicit false that
			// AddMembers will pass on as set.
			set { _IsDefinitiveResult = value; _IsDefinitiveResultHasValue = true; }
		}
		
		/// <summary>
		/// Distinguishes an explicit false from the default false of an unset field.
		/// </summary>
		public bool IsDefinitiveResultHasValue {
			get { return _IsDefinitiveResultHasValue; }
		}
		
		/// <summary>Gets or sets the value of isStopSource.</summary>
		public bool IsStopSource {
			get { return _IsStopSource; }
			set { _IsStopSource = value; _IsStopSourceHasValue = true; }
		}
		
		public bool IsStopSourceHasValue {
			get { return _IsStopSourceHasValue; }
		}
		
		/// <summary>Gets or sets the value of replicate.</summary>
		public bool Replicate {
			get { return _Replicate; }
			set { _Replicate = value; _ReplicateHasValue = true; }
		}
		
		public bool ReplicateHasValue {
			get { return _ReplicateHasValue; }
		}
		
		/// <summary>Gets or sets the value of interactionType.</summary>
		public int InteractionType {
			get { return _InteractionType; }
			// Assigning 0 still raises the flag, which is how a supplied zero stays separate from
			// an absent value.
			set { _InteractionType = value; _InteractionTypeHasValue = true; }
		}
		
		/// <summary>
		/// Needed because InteractionType reads 0 both when unset and when explicitly set to 0.
		/// </summary>
		public bool InteractionTypeHasValue {
			get { return _InteractionTypeHasValue; }
		}
		
		/// <summary>Gets or sets the value of origin.</summary>
		public int Origin {
			get { return _Origin; }
			// Like InteractionType, an unset Origin reads 0, so only OriginHasValue tells a
			// supplied 0 from none.
			set { _Origin = value; _OriginHasValue = true; }
		}
		
		public bool OriginHasValue {
			get { return _OriginHasValue; }
		}
		
		/// <summary>Gets or sets the value of icInteractionAttribute.</summary>
		public string IcInteractionAttribute {
			get { return _IcInteractionAttribute; }
			set { _IcInteractionAttribute = value; _IcInteractionAttributeHasValue = true; }
		}
		
		public bool IcInteractionAttributeHasValue {
			get { return _IcInteractionAttributeHasValue; }
		}
		
		/// <summary>Gets or sets the value of isPrivate.</summary>
		public bool IsPrivate {
			get { return _IsPrivate; }
			// Raises IsPrivateHasValue even for false, keeping the same set-versus-unset rule as
			// the other bool members.
			set { _IsPrivate = value; _IsPrivateHasValue = true; }
		}
		
		public bool IsPrivateHasValue {
			get { return _IsPrivateHasValue; }
		}
		
		/// <summary>Gets or sets the value of source.</summary>
		public string Source {
			get { return _Source; }
			// Source is the last member in declaration order, and its key is the last one read by
			// the constructor and written by AddMembers.
			set { _Source = value; _SourceHasValue = true; }
		}
		
		public bool SourceHasValue {
			// As with every other flag, this only ever changes from false to true.
			get { return _SourceHasValue; }
		}
		


		/// <summary>
		/// Each AddMember call hands the builder the key, the raw field value, its HasValue flag,
		/// the same option the constructor used for that key, and a serializer matching the field
		/// type, so reading and writing agree on which members are required.
		/// </summary>
		protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder) {
			// Called first, so members contributed by the base class are added before the ones
			// declared here.
			base.AddMembers(builder);
			// The field is passed directly rather than through the property, and the flag travels
			// alongside it so the builder can decide whether an Optional member counts as present.
			builder.AddMember<string>(_InteractionAddressPropertyName, _InteractionAddress, _InteractionAddressHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			// Uses RequiredAndNotNull with the IcInteractionIdHasValue flag, pairing with the
			// constructor's read of the same key.
			builder.AddMember<string>(_IcInteractionIdPropertyName, _IcInteractionId, _IcInteractionIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.RequiredAndNotNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_IndivIdPropertyName, _IndivId, _IndivIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_AppIndivIdPropertyName, _AppIndivId, _AppIndivIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_ExtIdPropertyName, _ExtId, _ExtIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_ExtSourcePropertyName, _ExtSource, _ExtSourceHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_LastNamePropertyName, _LastName, _LastNameHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_FirstNamePropertyName, _FirstName, _FirstNameHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_MiddleNamePropertyName, _MiddleName, _MiddleNameHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_OrgNamePropertyName, _OrgName, _OrgNameHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_OrgIdPropertyName, _OrgId, _OrgIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_AppOrgIdPropertyName, _AppOrgId, _AppOrgIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_LocationIdPropertyName, _LocationId, _LocationIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_LocationNamePropertyName, _LocationName, _LocationNameHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_AttributeNamePropertyName, _AttributeName, _AttributeNameHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			// Bool members use SerializeBoolean and ints use SerializeInt; the generic argument,
			// field type and serializer must line up for the call to compile.
			builder.AddMember<bool>(_IsDefinitiveResultPropertyName, _IsDefinitiveResult, _IsDefinitiveResultHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
			builder.AddMember<bool>(_IsStopSourcePropertyName, _IsStopSource, _IsStopSourceHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
			builder.AddMember<bool>(_ReplicatePropertyName, _Replicate, _ReplicateHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
			// InteractionType is written with SerializeInt straight from the stored int, with no
			// conversion in this class.
			builder.AddMember<int>(_InteractionTypePropertyName, _InteractionType, _InteractionTypeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
			builder.AddMember<int>(_OriginPropertyName, _Origin, _OriginHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
			builder.AddMember<string>(_IcInteractionAttributePropertyName, _IcInteractionAttribute, _IcInteractionAttributeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<bool>(_IsPrivatePropertyName, _IsPrivate, _IsPrivateHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
			// Last member written; its position here mirrors its position in the constructor and
			// the field list.
			builder.AddMember<string>(_SourcePropertyName, _Source, _SourceHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		}
		
		/// <summary>
		/// Parses the text into a dictionary with ParseObject. If the parsed value is not an
		/// IDictionary&lt;string, object&gt;, ParseObject throws ArgumentException before any field
		/// is read. Subtype dispatch then follows ConvertFromJson.
		/// </summary>
		public static ResolveInteractionDataContract CreateFromJson(string json) {
			return ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Looks up the type name carried in the dictionary and dispatches on it. For example, if a
		/// factory was registered under "X" and GetTypeNameOrNull returns "X", that factory builds
		/// the result; if it returns null or a name with no registration, a plain
		/// ResolveInteractionDataContract is built from the same dictionary.
		/// </summary>
		public static ResolveInteractionDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ResolveInteractionDataContract> subtypeFactory;
			// The null check comes first because Dictionary.TryGetValue throws
			// ArgumentNullException on a null key.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory)) {
				// The factory receives the whole dictionary unchanged and its result is returned
				// as is.
				return subtypeFactory(json);
			}
			return new ResolveInteractionDataContract(json);
		}
		
		/// <summary>
		/// A single static table shared by every caller in the process, starting empty, so until
		/// RegisterSubtype is called every conversion falls through to the base constructor.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ResolveInteractionDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ResolveInteractionDataContract>>();
		/// <summary>
		/// Writes through the indexer, so registering a name twice replaces the earlier factory
		/// instead of throwing, and a null typeName throws ArgumentNullException from the
		/// Dictionary. Registrations affect every later call to ConvertFromJson.
		/// </summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ResolveInteractionDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}
	
		public override string ToString() {
			// Shows each of the 24 members in declaration order, printing <not set> when its flag
			// is false and the converted value otherwise. For example, IsPrivate left unset prints
			// IsPrivate='<not set>', IsPrivate set to false prints IsPrivate='False', and a string
			// member set to null prints '' because Convert.ToString returns null for a null string
			// and string.Format renders a null argument as empty text.
			return string.Format("[ResolveInteractionDataContract: InteractionAddress='{0}', IcInteractionId='{1}', IndivId='{2}', AppIndivId='{3}', ExtId='{4}', ExtSource='{5}', DisplayName='{6}', LastName='{7}', FirstName='{8}', MiddleName='{9}', OrgName='{10}', OrgId='{11}', AppOrgId='{12}', LocationId='{13}', LocationName='{14}', AttributeName='{15}', IsDefinitiveResult='{16}', IsStopSource='{17}', Replicate='{18}', InteractionType='{19}', Origin='{20}', IcInteractionAttribute='{21}', IsPrivate='{22}', Source='{23}']", _InteractionAddressHasValue ? global::System.Convert.ToString(_InteractionAddress) : "<not set>", _IcInteractionIdHasValue ? global::System.Convert.ToString(_IcInteractionId) : "<not set>", _IndivIdHasValue ? global::System.Convert.ToString(_IndivId) : "<not set>", _AppIndivIdHasValue ? global::System.Convert.ToString(_AppIndivId) : "<not set>", _ExtIdHasValue ? global::System.Convert.ToString(_ExtId) : "<not set>", _ExtSourceHasValue ? global::System.Convert.ToString(_ExtSource) : "<not set>", _DisplayNameHasValue ? global::System.Convert.ToString(_DisplayName) : "<not set>", _LastNameHasValue ? global::System.Convert.ToString(_LastName) : "<not set>", _FirstNameHasValue ? global::System.Convert.ToString(_FirstName) : "<not set>", _MiddleNameHasValue ? global::System.Convert.ToString(_MiddleName) : "<not set>", _OrgNameHasValue ? global::System.Convert.ToString(_OrgName) : "<not set>", _OrgIdHasValue ? global::System.Convert.ToString(_OrgId) : "<not set>", _AppOrgIdHasValue ? global::System.Convert.ToString(_AppOrgId) : "<not set>", _LocationIdHasValue ? global::System.Convert.ToString(_LocationId) : "<not set>", _LocationNameHasValue ? global::System.Convert.ToString(_LocationName) : "<not set>", _AttributeNameHasValue ? global::System.Convert.ToString(_AttributeName) : "<not set>", _IsDefinitiveResultHasValue ? global::System.Convert.ToString(_IsDefinitiveResult) : "<not set>", _IsStopSourceHasValue ? global::System.Convert.ToString(_IsStopSource) : "<not set>", _ReplicateHasValue ? global::System.Convert.ToString(_Replicate) : "<not set>", _InteractionTypeHasValue ? global::System.Convert.ToString(_InteractionType) : "<not set>", _OriginHasValue ? global::System.Convert.ToString(_Origin) : "<not set>", _IcInteractionAttributeHasValue ? global::System.Convert.ToString(_IcInteractionAttribute) : "<not set>", _IsPrivateHasValue ? global::System.Convert.ToString(_IsPrivate) : "<not set>", _SourceHasValue ? global::System.Convert.ToString(_Source) : "<not set>");
		}
	}
}
