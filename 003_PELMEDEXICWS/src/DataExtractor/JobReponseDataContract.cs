/*
 * Carries the id returned for a job as an optional member. It reads the id from a parsed JSON
 * dictionary and writes it back through the base class's AddMembers hook, using the same
 * subtype-factory dispatch and HasValue tracking as the job config contract.
 */
namespace PELMEDEX.ICWS.DataExtractor
{
	using PELMEDEX.WebServices.Core;

	public class JobReponseDataContract
		: PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// This registry is separate from the config contract's, so a factory registered there has
		/// no effect here.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, JobReponseDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, JobReponseDataContract>>();
		
		private const string _IdPropertyName = "id";
		
		private string _Id;
		private bool _IdHasValue = false;
		
		public JobReponseDataContract()
		{
		}
		
		/// <summary>
		/// Id is read with no options here, unlike the config contract, where id passes
		/// JsonBuilderOptions.Required.
		/// </summary>
		protected JobReponseDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue<string>(
				_IdPropertyName, v => Id = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, contractName: "JobReponseDataContract");
		}
		
		/// <summary>
		/// The setter is also used by the JSON constructor and raises IdHasValue even when assigned
		/// null.
		/// </summary>
		public string Id
		{
			get { return _Id; }
			set
			{
				_Id = value;
				_IdHasValue = true;
			}
		}
		
		public bool IdHasValue
		{
			get { return _IdHasValue; }
		}
		
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_IdPropertyName, _Id, _IdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		}
		
		public static JobReponseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// A factory registered for the JSON type name wins; a null or unregistered name falls back
		/// to the protected constructor.
		/// </summary>
		public static JobReponseDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, JobReponseDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			
			return new JobReponseDataContract(json);
		}
		
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, JobReponseDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// A set but null Id prints as Id='', while an unset one prints &lt;not set&gt;.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[JobReponseDataContract: Id='{0}']", _IdHasValue ? global::System.Convert.ToString(_Id) : "<not set>");
		}
	}
}
