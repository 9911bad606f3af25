/*
 * Holds the outcome of one send-digits call and lets callers branch on its HTTP status through
 * handlers. The resource fills StatusCode and, for 400, 401, 403, 404, 410 and 500, the parsed
 * error body. Each Perform method compares StatusCode when it is called and runs its handler
 * synchronously at most once. Every Perform method ignores a null handler.
 */
using System;
using System.Net;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Interactions
{
	public partial class SendDigitsResource
	{
		public class SendDigitsResponses
		{
			/// <summary>
			/// Filled only for a 401 reply. It stays null for every other status.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.OK)
					return;
				handler();
			}
			/// <summary>
			/// Null when the 404 reply carried no body, and the handler then receives null. The
			/// same applies to each ResponseNNN property.
			/// </summary>
			internal ErrorDataContract Response404 { get; set; }
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.NotFound)
					return;
				handler(Response404);
			}
			internal ErrorDataContract Response403 { get; set; }
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.Forbidden)
					return;
				handler(Response403);
			}
			internal ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.BadRequest)
					return;
				handler(Response400);
			}
			internal ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.Unauthorized)
					return;
				handler(Response401);
			}
			internal ErrorDataContract Response410 { get; set; }
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.Gone)
					return;
				handler(Response410);
			}
			internal ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.InternalServerError)
					return;
				handler(Response500);
			}

			/// <summary>
			/// The 2xx range counts as success. A StatusCode that was never set is 0 and counts as
			/// failure.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var n = (int) statusCode;
				return n >= 200 && n < 300;
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Fires only for codes outside the seven handled ones. For example, 202 triggers this
			/// handler and PerformOnSuccessResponse, while 500 triggers neither.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
					return;
				handler(StatusCode);
			}

			/// <summary>
			/// The resource sets this first, from the actual reply, before it reads any body.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
