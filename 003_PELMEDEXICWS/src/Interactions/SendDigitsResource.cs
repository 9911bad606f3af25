/*
 * Sends DTMF digits for one interaction as a POST and wraps the HTTP reply in a
 * SendDigitsResponses object. SendDigits validates its arguments and gets the URI and headers from
 * SendDigitsRequestParameters, using the shared IWebServiceUtility session. It then starts the
 * call and attaches a continuation that records the status and parses the JSON error body for the
 * listed error codes. Errors before the call starts throw immediately, while errors from the call
 * fault the returned task.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Interactions
{
	public partial class SendDigitsResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		public SendDigitsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Validation, URI building and header collection happen before any task exists. A null
		/// argument or a missing session id or interaction id therefore throws from this method
		/// itself.
		/// </summary>
		public Task<SendDigitsResponses> SendDigits(SendDigitsRequestParameters requestParameters, InteractionDtmfDigitsDataContract request)
		{
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");
			if ((object)request == null)
				throw new ArgumentNullException("request");

			int statusCode = -1;

			try
			{
				SendDigitsResponses responses = new SendDigitsResponses();
				Uri _uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> _headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The digits object is serialized to JSON at this point, so later changes to it do
				// not alter the request already started.
				var task = _WebServiceUtility.CallAsync(_uri, "POST", request.SerializeToJson(), _headers);
				// The continuation runs on the thread that completed the call under the default
				// scheduler, not on a captured context. With CancellationToken.None it cannot be
				// cancelled.
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// Throwing the antecedent's AggregateException makes the returned task
						// faulted, with the original failure nested inside another
						// AggregateException.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					// Disposal at the end of this block means every value the caller needs must be
					// copied out of the reply here.
					using (var _responseServiceResponse = t.Result)
					{
						responses.StatusCode = _responseServiceResponse.StatusCode;
						statusCode = (int) _responseServiceResponse.StatusCode;
						// A 200 reply and any unlisted code return through default without reading
						// the body.
						switch (statusCode)
						{
							case 404:
							{
								string _responseValue = _responseServiceResponse.ReadResponseAsString();
								if (_responseValue != null)
								{
									var _response = ErrorDataContract.CreateFromJson(_responseValue);
									responses.Response404 = _response;
									return responses;
								}
								// When the body is null, Response404 stays unset and control
								// reaches the final return with only the status code filled.
								break;
							}
							case 403:
							{
								string _responseValue = _responseServiceResponse.ReadResponseAsString();
								if (_responseValue != null)
								{
									var _response = ErrorDataContract.CreateFromJson(_responseValue);
									responses.Response403 = _response;
									return responses;
								}
								break;
							}
							case 400:
							{
								string _responseValue = _responseServiceResponse.ReadResponseAsString();
								if (_responseValue != null)
								{
									var _response = ErrorDataContract.CreateFromJson(_responseValue);
									responses.Response400 = _response;
									return responses;
								}
								break;
							}
							case 401:
							{
								// The header is read first so that it is kept even if the 401 body
								// is missing.
								responses.WWW_Authenticate = _responseServiceResponse.GetHeader("WWW-Authenticate");
								string _responseValue = _responseServiceResponse.ReadResponseAsString();
								if (_responseValue != null)
								{
									var _response = ErrorDataContract.CreateFromJson(_responseValue);
									responses.Response401 = _response;
									return responses;
								}
								break;
							}
							case 410:
							{
								string _responseValue = _responseServiceResponse.ReadResponseAsString();
								if (_responseValue != null)
								{
									var _response = ErrorDataContract.CreateFromJson(_responseValue);
									responses.Response410 = _response;
									return responses;
								}
								break;
							}
							case 500:
							{
								string _responseValue = _responseServiceResponse.ReadResponseAsString();
								if (_responseValue != null)
								{
									var _response = ErrorDataContract.CreateFromJson(_responseValue);
									responses.Response500 = _response;
									return responses;
								}
								break;
							}
							default:
							{
								return responses;
							}
						}
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}
