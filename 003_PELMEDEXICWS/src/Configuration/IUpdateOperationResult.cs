/*
 * Contract for the result of an update: the item's id and URI plus any license problems reported.
 */
using System;
using System.Collections.Generic;
using global::PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Configuration
{
	public interface IUpdateOperationResult
	{
		String Id { get; set; }

		global::System.Uri Uri { get; set; }

		List<global::PELMEDEX.ICWS.Configuration.LicenseErrorDataContract> LicenseProblems { get; set; }
	}
}
