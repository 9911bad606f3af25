/*
 * Contract for the fields that configuration objects share: a configuration id, nullable created
 * and modified dates, custom attributes and notes.
 */
using System;
using System.Collections.Generic;
using global::PELMEDEX.WebServices.Core;
using global::PELMEDEX.ICWS.Common;


namespace PELMEDEX.ICWS.Configuration
{
	public interface IStandardProperties
	{
		global::PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract ConfigurationId { get; set; }

		DateTime? CreatedDate { get; set; }

		List<CustomAttributeDataContract> CustomAttributes { get; set; }

		DateTime? LastModifiedDate { get; set; }

		String Notes { get; set; }
	}
}
