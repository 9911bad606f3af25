/*
 * Sends HTTP requests over HttpWebRequest's Begin/End callbacks and exposes each call as a Task
 * through a TaskCompletionSource. With a body, control runs through CallAsync,
 * StartRequestWithJsonRequest, FinishGetRequestStream, FinishBeginWrite and FinishGetResponse;
 * without a body it goes straight to the response wait. A per-call WebUtilityTaskData carries the
 * state between callbacks. A thread-pool timer aborts a response wait that runs too long and
 * faults the task, while HTTP error replies still complete the task normally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.WebServices.Core
{
	public class WebServiceUtility : IWebServiceUtility
	{
		/// <summary>
		/// Sent as the Accept header and, with the UTF-8 charset appended, as the Content-Type.
		/// </summary>
		const string				_PayloadContentType					= "application/vnd.pelmedex.icws+JSON";
		const string				_DefaultUserAgent					= "PELMEDEXWebServicesApplication";
		const string				_Utf8Charset						= "utf-8";
		const string				_RequestContentType					= _PayloadContentType + "; charset=" + _Utf8Charset;
		/// <summary>
		/// Only the wait for the response is timed; getting and writing the request stream are not.
		/// </summary>
		const int					_DefaultTimeout						= 10000; // 10 seconds
		static readonly Encoding	_RequestEncoding					= Encoding.UTF8;

		readonly string				_UserAgent;
		/// <summary>
		/// Server, Port and IsHttps are used by CreateUri only when BaseUri is null.
		/// </summary>
		string						_Server;
		Uri							_BaseUri;
		int							_Port;
		bool						_IsHttps							= true;
		ISessionParameters			_SessionParameters;
		TimeSpan					_Timeout							= TimeSpan.FromMilliseconds(_DefaultTimeout);

		public WebServiceUtility()
			: this(_DefaultUserAgent)
		{
		}

		public WebServiceUtility(string userAgent)
		{
			_UserAgent									= userAgent;
		}

		public string Server
		{
			get
			{
				return _Server;
			}
			set
			{
				_Server									= value;
			}
		}

		public Uri BaseUri
		{
			get
			{
				return _BaseUri;
			}
			set
			{
				_BaseUri								= value;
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
				_Port									= value;
			}
		}

		public bool IsHttps
		{
			get
			{
				return _IsHttps;
			}
			set
			{
				_IsHttps								= value;
			}
		}

		public ISessionParameters SessionParameters
		{
			get
			{
				return _SessionParameters;
			}
			set
			{
				_SessionParameters						= value;
			}
		}

		public TimeSpan Timeout
		{
			get
			{
				return _Timeout;
			}
			set
			{
				_Timeout								= value;
			}
		}

		public object GetSessionParameter(string parameterName)
		{
			ISessionParameters sessionParameters		= SessionParameters;
			return sessionParameters != null ? sessionParameters.GetParameter(parameterName) : null;
		}

		/// <summary>
		/// When BaseUri is set, its scheme, host and port are kept and path is appended to its
		/// path, so path must not be null. Otherwise the URI is built from IsHttps, Server and
		/// Port, with path used as given.
		/// </summary>
		public Uri CreateUri(string path, string queryString)
		{
		    UriBuilder uri;

			if (BaseUri != null)
			{
			    string fullPath = path;
				// Leading slashes are trimmed because Path.Combine returns a rooted second
				// argument alone, which would drop the base path. Example: base path "/api/" and
				// path "/connection" become "/api/connection".
				if (fullPath.StartsWith(@"/"))
				{
					fullPath = fullPath.TrimStart('/');
				}
                string newAbsolutePath = Path.Combine(BaseUri.AbsolutePath, fullPath);
			    uri = new UriBuilder(BaseUri.Scheme, BaseUri.Host, BaseUri.Port, newAbsolutePath);
			}
			else
			{
			    uri = new UriBuilder(_IsHttps ? HttpConstants.Https : HttpConstants.Http, _Server, _Port, path);
			}

		    uri.Query = queryString;

		    return uri.Uri;
		}

		public Task<IWebServiceResponse> CallAsync(Uri uri, string method, string jsonRequest, IDictionary<string, object> headers)
		{
			// WebRequest.Create yields an HttpWebRequest only for http and https URIs, so any
			// other scheme throws here.
			HttpWebRequest webRequest				= WebRequest.Create(uri) as HttpWebRequest;
			if(webRequest == null)
			{
				throw new Exception("Error: Could not create a HttpWebRequest");
			}

			// Turning off Nagle and Expect: 100-continue sends small bodies at once instead of
			// buffering them or waiting for a 100 reply. Both settings live on the ServicePoint,
			// which is shared by requests to the same host.
			webRequest.ServicePoint.UseNagleAlgorithm = false;
			webRequest.ServicePoint.Expect100Continue = false;
			webRequest.AutomaticDecompression		= DecompressionMethods.GZip | DecompressionMethods.Deflate;
			webRequest.Method						= method;
			webRequest.UserAgent					= _UserAgent;
			webRequest.ContentType					= _RequestContentType;
			webRequest.Accept						= _PayloadContentType;
			webRequest.Headers.Add(HttpRequestHeader.AcceptCharset, _Utf8Charset);

			// Caller headers are applied after the defaults above.
			if(headers != null)
			{
				HeaderUtilities.ApplyHeadersToRequest(webRequest, headers);
			}

			// A null body sends no content, but an empty string still goes through the
			// request-stream path with length 0. ContentLength counts UTF-8 bytes, not characters:
			// "é" is one char but two bytes.
			if(jsonRequest != null)
			{
				byte[] byteArray					= _RequestEncoding.GetBytes(jsonRequest);
				webRequest.ContentLength			= byteArray.Length;
				return StartRequestWithJsonRequest(webRequest, byteArray);
			}

			webRequest.ContentLength				= 0;
			return StartRequestWithoutJsonRequest(webRequest);
		}

		Task<IWebServiceResponse> StartRequestWithJsonRequest(HttpWebRequest webRequest, byte[] byteArray)
		{
			TaskCompletionSource<IWebServiceResponse> completionSource	= new TaskCompletionSource<IWebServiceResponse>();

			WebUtilityTaskData taskData				= new WebUtilityTaskData
				                                          {
					                                          JsonBytes = byteArray,
					                                          CompletionSource = completionSource,
					                                          WebRequest = webRequest
				                                          };
			
			webRequest.BeginGetRequestStream(FinishGetRequestStream, taskData);

			return completionSource.Task;
		}

		Task<IWebServiceResponse> StartRequestWithoutJsonRequest(HttpWebRequest webRequest)
		{
			TaskCompletionSource<IWebServiceResponse> completionSource	= new TaskCompletionSource<IWebServiceResponse>();

			WebUtilityTaskData taskData				= new WebUtilityTaskData
				                                          {
					                                          CompletionSource = completionSource,
					                                          WebRequest = webRequest
				                                          };

			var responseResult						= webRequest.BeginGetResponse(FinishGetResponse, taskData);
			// Runs once, either when the response completes (timedOut is false, so nothing
			// happens) or after _Timeout elapses.
			ThreadPool.RegisterWaitForSingleObject(responseResult.AsyncWaitHandle, SuccessOrTimeoutCallback, taskData, _Timeout, true);
			return completionSource.Task;
		}

		/// <summary>
		/// On timeout, aborting makes the pending response fail, and the Try methods keep whichever
		/// completion arrives first. All exceptions are swallowed because this runs on a pool
		/// thread with no caller.
		/// </summary>
		private static void SuccessOrTimeoutCallback(object state, bool timedOut)
		{
			try
			{
				if(timedOut)
				{
					var taskData					= state as WebUtilityTaskData;
					if(taskData != null)
					{
						var request					= taskData.WebRequest;
						if(request != null)
						{
							request.Abort();
						}

						var completionSource		= taskData.CompletionSource;
						if(completionSource != null)
						{
							taskData.CompletionSource.TrySetException(new TimeoutException());
						}
					}
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Keeps the stream in taskData so FinishBeginWrite can end the write and dispose of it;
		/// any failure here faults the task.
		/// </summary>
		void FinishGetRequestStream(IAsyncResult ar)
		{
			var taskData							= (WebUtilityTaskData)ar.AsyncState;

			try
			{
				var requestStream					= taskData.WebRequest.EndGetRequestStream(ar);
				taskData.RequestStream				= requestStream;
				requestStream.BeginWrite(taskData.JsonBytes, 0, taskData.JsonBytes.Length, FinishBeginWrite, taskData);
			}
			catch(Exception exception)
			{
				if(taskData != null && taskData.CompletionSource != null)
				{
					taskData.CompletionSource.SetException(exception);
				}
			}
		}

		/// <summary>
		/// Starts the response and its timeout, then ends the write. The finally block disposes the
		/// request stream on success and on failure alike.
		/// </summary>
		void FinishBeginWrite(IAsyncResult ar)
		{
			WebUtilityTaskData taskData				= (WebUtilityTaskData)ar.AsyncState;
			Stream stream							= null;

			try
			{
				stream								= taskData.RequestStream;
				var webRequest						= taskData.WebRequest;
				var responseResult					= webRequest.BeginGetResponse(FinishGetResponse, taskData);
				ThreadPool.RegisterWaitForSingleObject(responseResult.AsyncWaitHandle, SuccessOrTimeoutCallback, taskData, _Timeout, true);
				stream.EndWrite(ar);
			}
			catch(Exception exception)
			{
				if(taskData != null && taskData.CompletionSource != null)
				{
					taskData.CompletionSource.TrySetException(exception);
				}
			}
			finally
			{
				if(stream != null)
				{
					stream.Dispose();
				}
			}
		}

		/// <summary>
		/// A WebException that carries an HttpWebResponse, such as a 404 or 500 reply, completes
		/// the task with that response so callers can read StatusCode. Failures without a response,
		/// such as a refused connection or an aborted request, fault the task.
		/// </summary>
		static void FinishGetResponse(IAsyncResult ar)
		{
			WebUtilityTaskData taskData				= (WebUtilityTaskData)ar.AsyncState;

			try
			{
				var webResponse						= taskData.WebRequest.EndGetResponse(ar);
				var httpWebResponse					= webResponse as HttpWebResponse;
				if(httpWebResponse == null)
				{
					webResponse.Close();
					taskData.CompletionSource.SetException(new Exception("Error: Response was not an HttpWebResponse."));
					return;
				}

				taskData.CompletionSource.SetResult(new WebServiceResponse(httpWebResponse));
			}
			catch(WebException webException)
			{
				HttpWebResponse httpWebResponse		= webException.Response as HttpWebResponse;
				if(httpWebResponse == null)
				{
					taskData.CompletionSource.TrySetException(webException);
					return;
				}

				taskData.CompletionSource.TrySetResult(new WebServiceResponse(httpWebResponse));
			}
			catch(Exception exception)
			{
				if(taskData != null && taskData.CompletionSource != null)
				{
					taskData.CompletionSource.TrySetException(exception);
				}
			}
		}

		/// <summary>
		/// One instance per call, shared by all of that call's callbacks; RequestStream and
		/// JsonBytes stay null for requests without a body.
		/// </summary>
		class WebUtilityTaskData
		{
			public TaskCompletionSource<IWebServiceResponse>	CompletionSource	{ get; set; }
			public HttpWebRequest								WebRequest			{ get; set; }
			public Stream										RequestStream		{ get; set; }
			public byte[]										JsonBytes			{ get; set; }
		}
	}
}
