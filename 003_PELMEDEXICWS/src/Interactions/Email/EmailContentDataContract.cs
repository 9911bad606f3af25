/*
 * Specializes the email content contract for the emailContent type name, adding no members and
 * reusing the base constructor and AddMembers. Its hiding CreateFromJson and ConvertFromJson
 * return this derived type and consult a separate subtype table, which RegisterSubtype mirrors
 * into the base table.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
	public class EmailContentDataContract: PELMEDEX.ICWS.Interactions.Email.EmailContentBaseDataContract
	{
		
		#region Construction
		/// <summary>
		/// Stamps the inherited __TypeValue with the URN the base class maps to this type.
		/// </summary>
		public EmailContentDataContract()
		{
            __TypeValue = "urn:pelmedex.com:interactions.email:emailContent";
		}
		
		protected EmailContentDataContract(IDictionary<string, object> json)
			: base(json)
		{
		}
		#endregion
		
		#region Protected Methods
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
			base.AddMembers(builder);
		}
		#endregion
		
		#region Static Deserialization Methods
		public new static EmailContentDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public new static EmailContentDataContract ConvertFromJson(IDictionary<string, object> json) {
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EmailContentDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new EmailContentDataContract(json);
		}
		#endregion
		
		#region Subtype Registration
		private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailContentDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailContentDataContract>>();
		
		/// <summary>
		/// Also registers with the base table; the delegate is accepted there because Func is
		/// covariant in its result type.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailContentDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
			EmailContentBaseDataContract.RegisterSubtype(typeName, factory);
		}
		#endregion
		
		#region ToString
		/// <summary>
		/// Prints a fixed tag and none of the inherited member values.
		/// </summary>
		public override string ToString()
		{
			return "[EmailContentDataContract]";
		}
		#endregion
	}
}
