/*
 * A disposable HTTP response view: status code, header lookup and body text.
 */
using System;
using System.Net;

namespace PELMEDEX.WebServices.Core
{
	public interface IWebServiceResponse : IDisposable
	{
		HttpStatusCode StatusCode { get; }
		string GetHeader(string header);
		string ReadResponseAsString();
	}
}
