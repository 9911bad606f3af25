/*
 * Contract for objects identified by a string id, a display name and a URI.
 */
using System;
using global::PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Configuration
{
	public interface IConfigurationId
	{
		String Id { get; set; }

		String DisplayName { get; set; }

		global::System.Uri Uri { get; set; }
	}
}
