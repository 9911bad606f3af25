/*
 * Maps a JSON object holding a list of channels to and from a typed List of
 * TwitterChannelResponseDataContract. Parsing converts each list element through
 * TwitterChannelResponseDataContract.ConvertFromJson, so subtypes registered for single channels
 * are honoured inside the list. AddMembers writes each element back with SerializeDataContract. As
 * in the single-channel contract, the property setter raises ChannelsHasValue, and a static
 * factory table lets RegisterSubtype redirect ConvertFromJson.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia
{
	public class TwitterChannelsResponseDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		private const string _ChannelsPropertyName = "channels";

		private List<TwitterChannelResponseDataContract> _Channels;

		private bool _ChannelsHasValue;

		public TwitterChannelsResponseDataContract()
		{
		}

		/// <summary>
		/// Runs the base constructor first. The nested converters turn the channels value into a
		/// list and each element into a channel contract, and the setter lambda marks the member as
		/// set.
		/// </summary>
		protected TwitterChannelsResponseDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue<List<TwitterChannelResponseDataContract>>("channels", (List<TwitterChannelResponseDataContract> v) => this.Channels = v, (object o0) => JsonConverters.ToList<TwitterChannelResponseDataContract>(o0, (object o1) => JsonConverters.ToObject<TwitterChannelResponseDataContract>(o1, new ObjectConverter<TwitterChannelResponseDataContract>(TwitterChannelResponseDataContract.ConvertFromJson))), JsonBuilderOptions.None, "TwitterChannelsResponseDataContract");
		}

		/// <summary>
		/// Assigning null still marks the member as set, so AddMembers receives true for it.
		/// </summary>
		public List<TwitterChannelResponseDataContract> Channels
		{
			get
			{
				return this._Channels;
			}
			set
			{
				this._Channels = value;
				this._ChannelsHasValue = true;
			}
		}

		public bool ChannelsHasValue
		{
			get
			{
				return this._ChannelsHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Each element is serialized by SerializeDataContract, so nested channel contracts are
			// written through their own serialization rather than as strings.
			builder.AddMember<List<TwitterChannelResponseDataContract>>("channels", this._Channels, this._ChannelsHasValue, JsonBuilderOptions.None, (List<TwitterChannelResponseDataContract> list0) => JsonBuilder.SerializeList<TwitterChannelResponseDataContract>(list0, new Func<TwitterChannelResponseDataContract, string>(JsonBuilder.SerializeDataContract)));
		}

		public static TwitterChannelsResponseDataContract CreateFromJson(string json)
		{
			return TwitterChannelsResponseDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A factory registered for the dictionary's type name takes precedence; a null or unknown
		/// name builds this class directly.
		/// </summary>
		public static TwitterChannelsResponseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string text = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, TwitterChannelsResponseDataContract> factory;
			if (text != null && TwitterChannelsResponseDataContract._SubtypeFactories.TryGetValue(text, out factory))
			{
				return factory(json);
			}
			return new TwitterChannelsResponseDataContract(json);
		}

		/// <summary>
		/// Registering a name that already exists replaces its factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TwitterChannelsResponseDataContract> factory)
		{
			TwitterChannelsResponseDataContract._SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Convert.ToString on the list yields its type name, not each channel's own ToString
			// output.
			return string.Format("[TwitterChannelsResponseDataContract: Channels='{0}']", this._ChannelsHasValue ? Convert.ToString(this._Channels) : "<not set>");
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, TwitterChannelsResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TwitterChannelsResponseDataContract>>();
	}
}
