/*
 * Wraps an HttpWebResponse behind IWebServiceResponse, exposing its status, its headers and its
 * body read as text, and disposes the wrapped response with itself.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace PELMEDEX.WebServices.Core
{
	internal class WebServiceResponse : IWebServiceResponse
	{
		readonly HttpWebResponse _SourceResponse;

		public WebServiceResponse(HttpWebResponse sourceResponse)
		{
			_SourceResponse							= sourceResponse;
		}

		public HttpStatusCode StatusCode
		{
			get { return _SourceResponse.StatusCode; }
		}

		public string GetHeader(string headerName)
		{
			return _SourceResponse.Headers[headerName];
		}

		public string ReadResponseAsString()
		{
			var responseStream						= _SourceResponse.GetResponseStream();
			if(responseStream == null)
			{
				return null;
			}

			// The response's declared charset picks the decoder. A missing, empty or unrecognized
			// charset falls back to UTF-8, because GetEncoding throws on unknown names.
			var charSet								= _SourceResponse.CharacterSet;
			Encoding encoding						= null;
			if(!string.IsNullOrEmpty(charSet))
			{
				try
				{
					encoding						= Encoding.GetEncoding(charSet);
				}
				catch(Exception)
				{
					encoding						= null;
				}
			}

			if(encoding == null)
			{
				encoding							= Encoding.UTF8;
			}

			// The reader is not disposed here; the stream is released when the response is
			// disposed.
			var streamReader						= new StreamReader(responseStream, encoding);
			return streamReader.ReadToEnd();
		}

		public void Dispose()
		{
			var disposable							= _SourceResponse as IDisposable;
			if(disposable != null)
			{
				disposable.Dispose();
			}
		}
	}
}
