using System;

namespace PELMEDEX.ICWS.Configuration.InteractionDialer
{
	/// <summary>
	/// Marks a resource class whose calls need a logged-in session (InteractionDialerPolicySetAclsResource
	/// applies it). Written for that caller: it only records the flag it is given.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public sealed class ICWSSessionRequiredAttribute : Attribute
	{
		readonly bool				_IsRequired;

		public ICWSSessionRequiredAttribute(bool isRequired)
		{
			_IsRequired								= isRequired;
		}

		public bool IsRequired
		{
			get { return _IsRequired; }
		}
	}
}
