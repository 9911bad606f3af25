/*
 * Builds request URIs, sends asynchronous HTTP calls with an optional JSON body and headers, and
 * reads named session values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PELMEDEX.WebServices.Core
{
	public interface IWebServiceUtility
	{
		Uri CreateUri(string resourcePath, string queryString);
		Task<IWebServiceResponse> CallAsync(Uri uri, string method, string jsonRequest, IDictionary<string, object> headers);
		object GetSessionParameter(string parameterName);
	}
}
