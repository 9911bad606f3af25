namespace PELMEDEX.ICWS.Configuration.System {

	using global::System.Collections.Generic;


	/// <summary>
	/// A list of Interaction Client plugins, the answer of InteractionClientPluginsResource.GetInteractionClientPlugins; it holds only what its caller uses: the parsing from JSON.
	/// </summary>
	public class InteractionClientPluginsDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public InteractionClientPluginsDataContract()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		protected InteractionClientPluginsDataContract(IDictionary<string, object> json) : base(json)
		{
		}

		/// <summary>
		/// Parses a JSON string to create a new instance of this type.
		/// </summary>
		public static InteractionClientPluginsDataContract CreateFromJson(string json)
		{
			return new InteractionClientPluginsDataContract(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
	}

}
