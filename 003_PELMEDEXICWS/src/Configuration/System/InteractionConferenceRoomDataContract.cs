namespace PELMEDEX.ICWS.Configuration.System {

	using global::System.Collections.Generic;


	/// <summary>
	/// A conference room, as an item of InteractionConferenceRoomsDataContract and the answer of
	/// InteractionConferenceRoomsResource.GetInteractionConferenceRoom; it holds only what its
	/// callers use: the parsing from JSON.
	/// </summary>
	public class InteractionConferenceRoomDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public InteractionConferenceRoomDataContract()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		protected InteractionConferenceRoomDataContract(IDictionary<string, object> json) : base(json)
		{
		}

		/// <summary>
		/// Parses a JSON string to create a new instance of this type.
		/// </summary>
		public static InteractionConferenceRoomDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON dictionary to a new instance of this type.
		/// </summary>
		public static InteractionConferenceRoomDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			return new InteractionConferenceRoomDataContract(json);
		}
	}

}
