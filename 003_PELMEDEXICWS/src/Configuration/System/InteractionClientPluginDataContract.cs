namespace PELMEDEX.ICWS.Configuration.System {

	using global::System.Collections.Generic;


	/// <summary>
	/// An Interaction Client plugin, the answer of InteractionClientPluginsResource.GetInteractionClientPlugin; it holds only what its caller uses: the parsing from JSON.
	/// </summary>
	public class InteractionClientPluginDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public InteractionClientPluginDataContract()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		protected InteractionClientPluginDataContract(IDictionary<string, object> json) : base(json)
		{
		}

		/// <summary>
		/// Parses a JSON string to create a new instance of this type.
		/// </summary>
		public static InteractionClientPluginDataContract CreateFromJson(string json)
		{
			return new InteractionClientPluginDataContract(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
	}

}
