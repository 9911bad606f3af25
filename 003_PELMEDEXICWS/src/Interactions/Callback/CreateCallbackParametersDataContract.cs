/*
 * Carries the parameters for creating a callback on top of those of
 * CreateInteractionParametersDataContract, as four values each paired with a HasValue flag. JSON
 * is read through ConvertFromJson and the protected constructor, base members first, and written
 * through AddMembers in the same order. TargetQueue is a nested contract parsed by
 * QueueIdDataContract.ConvertFromJson, while the other three members are strings.
 */
using PELMEDEX.WebServices.Core;
using System.Collections.Generic;
using System;
using System.Runtime.Versioning;

namespace PELMEDEX.ICWS.Interactions.Callback
{
	public class CreateCallbackParametersDataContract : CreateInteractionParametersDataContract
	{
		public CreateCallbackParametersDataContract() : base()
		{
			__TypeValue = "urn:pelmedex.com:interactions.callback:createCallbackParameters";
		}

		protected CreateCallbackParametersDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_TargetPropertyName,
				v => Target = v,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"CreateCallbackParametersDataContract");
			// The nested value goes to JsonConverters.ToObject with
			// QueueIdDataContract.ConvertFromJson, so a registered queue-id subtype can come back.
			// Only Name is marked Required in this class.
			json.SetValue(_TargetQueuePropertyName,
				v => TargetQueue = v,
				o0 => JsonConverters.ToObject(o0, PELMEDEX.ICWS.Queues.QueueIdDataContract.ConvertFromJson),
				JsonBuilderOptions.None,
				"CreateCallbackParametersDataContract");
			json.SetValue(_NamePropertyName,
				v => Name = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Required,
				"CreateCallbackParametersDataContract");
			json.SetValue(_SubjectPropertyName,
				v => Subject = v,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"CreateCallbackParametersDataContract");
		}

		public String Target
		{
			get
			{
				return _Target;
			}
		
			set
			{
				_Target = value;
				_TargetHasValue = true;
			}
		}

		public Boolean TargetHasValue
		{
			get
			{
				return _TargetHasValue;
			}
		}

		/// <summary>
		/// Assigning null here still marks TargetQueue as set, as with the string properties.
		/// </summary>
		public PELMEDEX.ICWS.Queues.QueueIdDataContract TargetQueue
		{
			get
			{
				return _TargetQueue;
			}
		
			set
			{
				_TargetQueue = value;
				_TargetQueueHasValue = true;
			}
		}

		public Boolean TargetQueueHasValue
		{
			get
			{
				return _TargetQueueHasValue;
			}
		}

		public String Name
		{
			get
			{
				return _Name;
			}
		
			set
			{
				_Name = value;
				_NameHasValue = true;
			}
		}

		public Boolean NameHasValue
		{
			get
			{
				return _NameHasValue;
			}
		}

		public String Subject
		{
			get
			{
				return _Subject;
			}
		
			set
			{
				_Subject = value;
				_SubjectHasValue = true;
			}
		}

		public Boolean SubjectHasValue
		{
			get
			{
				return _SubjectHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_TargetPropertyName,
				_Target,
				_TargetHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
			// The queue id is written with SerializeDataContract, the counterpart of the ToObject
			// conversion used when reading.
			builder.AddMember(_TargetQueuePropertyName,
				_TargetQueue,
				_TargetQueueHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeDataContract);
			builder.AddMember(_NamePropertyName,
				_Name,
				_NameHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeString);
			builder.AddMember(_SubjectPropertyName,
				_Subject,
				_SubjectHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
		}

		public static CreateCallbackParametersDataContract CreateFromJson(String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A known type name picks a registered factory; a missing or unregistered one builds this
		/// class from the same dictionary.
		/// </summary>
		public static CreateCallbackParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			String typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CreateCallbackParametersDataContract> subtypeFactory;
			if (typeName != null
				&& _SubtypeFactories.TryGetValue(
					typeName,
					out subtypeFactory))
			{
				return subtypeFactory(json);
			}

			return new CreateCallbackParametersDataContract(json);
		}

		/// <summary>
		/// Replaces any factory already registered under the name and also registers it with
		/// CreateInteractionParametersDataContract, so the base type's parser can return this
		/// subtype.
		/// </summary>
		public static void RegisterSubtype(String typeName, Func<IDictionary<string, object>, CreateCallbackParametersDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			PELMEDEX.ICWS.Interactions.CreateInteractionParametersDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// A set TargetQueue prints through that contract's own ToString; one set to null prints
		/// empty.
		/// </summary>
		public override String ToString()
		{
			return String.Format(
				"[CreateCallbackParametersDataContract: " +
					"Target='{0}', " +
					"TargetQueue='{1}', " +
					"Name='{2}', " +
					"Subject='{3}']",
					(_TargetHasValue
						? Convert.ToString(_Target) 
						: "<not set>"),
					(_TargetQueueHasValue
						? Convert.ToString(_TargetQueue) 
						: "<not set>"),
					(_NameHasValue
						? Convert.ToString(_Name) 
						: "<not set>"),
					(_SubjectHasValue
						? Convert.ToString(_Subject) 
						: "<not set>"));
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, CreateCallbackParametersDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, CreateCallbackParametersDataContract>>();

		/// <summary>
		/// Keys shared by reading and writing, so a rename changes the JSON in both directions.
		/// </summary>
		private const String _TargetPropertyName = "target";
		private const String _TargetQueuePropertyName = "targetQueue";
		private const String _NamePropertyName = "name";
		private const String _SubjectPropertyName = "subject";

		private String _Target;
		private Boolean _TargetHasValue;
		private PELMEDEX.ICWS.Queues.QueueIdDataContract _TargetQueue;
		private Boolean _TargetQueueHasValue;
		private String _Name;
		private Boolean _NameHasValue;
		private String _Subject;
		private Boolean _SubjectHasValue;
	}
}
