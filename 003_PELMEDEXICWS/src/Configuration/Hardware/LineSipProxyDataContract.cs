/*
 * Models a SIP proxy line setting as an IP string and an integer port, converted to and from JSON.
 * ConvertFromJson consults a static registry of subtype factories keyed by type name. Otherwise
 * the protected constructor reads ip and port through SetValue into setters that also raise the
 * matching flags, and AddMembers writes both back after the base members.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	public class LineSipProxyDataContract : DataContractBase
	{
		private const string _IpPropertyName = "ip";
		private const string _PortPropertyName = "port";
		
		private string _Ip;
		private bool _IpHasValue;
		/// <summary>
		/// Defaults to 0, and PortHasValue is what separates that default from a port explicitly
		/// set to 0.
		/// </summary>
		private int _Port;
		private bool _PortHasValue;
		
		public LineSipProxyDataContract()
		{
		}
		
		/// <summary>
		/// Protected, so subclasses registered through RegisterSubtype can reuse this parsing from
		/// their own constructors.
		/// </summary>
		protected LineSipProxyDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_IpPropertyName, v => Ip = v, JsonConverters.ToString, JsonBuilderOptions.NoOptions, "LineSipProxyDataContract");
			json.SetValue(_PortPropertyName, v => Port = v, JsonConverters.ToInt32, JsonBuilderOptions.NoOptions, "LineSipProxyDataContract");
		}
		
		public string Ip
		{
			get
			{
				return _Ip;
			}
			set
			{
				_Ip = value;
				_IpHasValue = true;
			}
		}
		
		public bool IpHasValue
		{
			get
			{
				return _IpHasValue;
			}
		}
		
		public int Port
		{
			get
			{
				return _Port;
			}
			set
			{
				_Port = value;
				_PortHasValue = true;
			}
		}
		
		public bool PortHasValue
		{
			get
			{
				return _PortHasValue;
			}
		}
		
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_IpPropertyName, _Ip, _IpHasValue, JsonBuilderOptions.NoOptions, JsonBuilder.SerializeString);
			builder.AddMember(_PortPropertyName, _Port, _PortHasValue, JsonBuilderOptions.NoOptions, JsonBuilder.SerializeInt);
		}
		
		public static LineSipProxyDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static LineSipProxyDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			
			if (typeName != null)
			{
				Func<IDictionary<string, object>, LineSipProxyDataContract> factory;
				
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			
			return new LineSipProxyDataContract(json);
		}
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LineSipProxyDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Unassigned properties appear as &lt;not set&gt; in the output rather than as their
		/// default values.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[LineSipProxyDataContract: Ip='{0}', Port='{1}']",
				_IpHasValue ? Convert.ToString(_Ip) : "<not set>",
				_PortHasValue ? Convert.ToString(_Port) : "<not set>"
			);
		}
		
		/// <summary>
		/// Static and shared by every caller, and a later RegisterSubtype with the same name
		/// replaces the earlier entry.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, LineSipProxyDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LineSipProxyDataContract>>();
	}
}
