/*
 * Carries the disposition value for a callback disposition request and moves it to and from JSON.
 * The parsing constructor reads the "disposition" member through the enum converter and assigns it
 * through the property, so a parsed value also raises the has-value flag. AddMembers writes the
 * value back out together with that flag. CreateFromJson parses text and hands the dictionary to
 * ConvertFromJson, which uses a registered subtype factory when the JSON's type name matches one
 * and otherwise builds this class.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Interactions.Callback
{
	public class DispositionParametersDataContract : DataContractBase
	{
		const string _DispositionPropertyName = "disposition";

		CallbackDispositionTypeDataContract _Disposition;
		/// <summary>
		/// Set by the Disposition setter and never cleared. It tells an unset disposition apart
		/// from one set to the enum's default value.
		/// </summary>
		bool _DispositionHasValue;

		public DispositionParametersDataContract()
		{
		}

		protected DispositionParametersDataContract(IDictionary<string, object> json)
			: base(json)
		{

			// Goes through the Disposition setter rather than the field, so the has-value flag
			// follows whatever value is read.
			json.SetValue<CallbackDispositionTypeDataContract>(_DispositionPropertyName, v => Disposition = v, JsonSerializedEnumConverters.ToCallbackDispositionTypeDataContract, JsonBuilderOptions.None, "DispositionParametersDataContract");

		}
		
		public CallbackDispositionTypeDataContract Disposition
		{
			get { return _Disposition; }
			set { _Disposition = value; _DispositionHasValue = true; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool DispositionHasValue
		{
			get { return _DispositionHasValue; }
		}		

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember<CallbackDispositionTypeDataContract>(_DispositionPropertyName, _Disposition, _DispositionHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);

		}

		public static DispositionParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A null type name and a type name with no registered factory both end in this class's own
		/// parsing constructor.
		/// </summary>
		public static DispositionParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DispositionParametersDataContract> factory;
			
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new DispositionParametersDataContract(json);
			}
		}
		
		static readonly Dictionary<string, Func<IDictionary<string, object>, DispositionParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DispositionParametersDataContract>> ();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DispositionParametersDataContract> factory)
		{
			// Uses the indexer, so registering a name a second time replaces the earlier factory
			// instead of throwing.
			_SubtypeFactories[typeName] = factory;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override string ToString()
		{
			return string.Format("[DispositionParametersDataContract: Disposition='{0}']", _DispositionHasValue ? Convert.ToString(_Disposition) : "<not set>");
		}
	}
}
