/*
 * Describes an interaction by its ID plus a replaceable string-to-string attribute dictionary.
 */
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Queues
{
	public interface IInteraction
	{
		string InteractionId { get; set; }
		
		Dictionary<string, string> Attributes { get; set; }
	}
}
