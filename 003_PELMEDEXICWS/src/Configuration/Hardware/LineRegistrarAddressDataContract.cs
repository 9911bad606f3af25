/*
 * Models a line registrar endpoint as an IP string plus two integers, port and registrationTime,
 * read from and written to JSON. Each value sits beside a flag that its setter raises. The
 * protected constructor fills the values through SetValue with string and Int32 converters, and
 * AddMembers emits them after the base members. ConvertFromJson picks a registered subtype factory
 * by type name before falling back to that constructor.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	public class LineRegistrarAddressDataContract : DataContractBase
	{
		private const string _IpPropertyName = "ip";
		private const string _PortPropertyName = "port";
		private const string _RegistrationTimePropertyName = "registrationTime";
		
		private string _Ip;
		private bool _IpHasValue;
		/// <summary>
		/// An int cannot be null, so Port alone cannot show absence. A fresh instance and one given
		/// port 0 both read 0, and only PortHasValue (false versus true) tells them apart.
		/// </summary>
		private int _Port;
		private bool _PortHasValue;
		private int _RegistrationTime;
		private bool _RegistrationTimeHasValue;
		
		public LineRegistrarAddressDataContract()
		{
		}
		
		protected LineRegistrarAddressDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_IpPropertyName, v => Ip = v, JsonConverters.ToString, JsonBuilderOptions.NoOptions, "LineRegistrarAddressDataContract");
			// ToInt32 converts the raw JSON value for both integer properties, and all three keys
			// are read with NoOptions.
			json.SetValue(_PortPropertyName, v => Port = v, JsonConverters.ToInt32, JsonBuilderOptions.NoOptions, "LineRegistrarAddressDataContract");
			json.SetValue(_RegistrationTimePropertyName, v => RegistrationTime = v, JsonConverters.ToInt32, JsonBuilderOptions.NoOptions, "LineRegistrarAddressDataContract");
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
		
		public int RegistrationTime
		{
			get
			{
				return _RegistrationTime;
			}
			set
			{
				_RegistrationTime = value;
				_RegistrationTimeHasValue = true;
			}
		}
		
		public bool RegistrationTimeHasValue
		{
			get
			{
				return _RegistrationTimeHasValue;
			}
		}
		
		/// <summary>
		/// Emits ip, port and registrationTime in that order, each with its flag, using the integer
		/// serializer for the two numbers.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_IpPropertyName, _Ip, _IpHasValue, JsonBuilderOptions.NoOptions, JsonBuilder.SerializeString);
			builder.AddMember(_PortPropertyName, _Port, _PortHasValue, JsonBuilderOptions.NoOptions, JsonBuilder.SerializeInt);
			builder.AddMember(_RegistrationTimePropertyName, _RegistrationTime, _RegistrationTimeHasValue, JsonBuilderOptions.NoOptions, JsonBuilder.SerializeInt);
		}
		
		public static LineRegistrarAddressDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static LineRegistrarAddressDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			
			if (typeName != null)
			{
				Func<IDictionary<string, object>, LineRegistrarAddressDataContract> factory;
				
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			
			return new LineRegistrarAddressDataContract(json);
		}
		
		/// <summary>
		/// A repeated type name replaces the earlier factory in the static registry.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LineRegistrarAddressDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Unset values print as &lt;not set&gt;, so a port explicitly set to 0 shows '0' while an
		/// untouched one shows &lt;not set&gt;.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[LineRegistrarAddressDataContract: Ip='{0}', Port='{1}', RegistrationTime='{2}']",
				_IpHasValue ? Convert.ToString(_Ip) : "<not set>",
				_PortHasValue ? Convert.ToString(_Port) : "<not set>",
				_RegistrationTimeHasValue ? Convert.ToString(_RegistrationTime) : "<not set>"
			);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, LineRegistrarAddressDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LineRegistrarAddressDataContract>>();
	}
}
