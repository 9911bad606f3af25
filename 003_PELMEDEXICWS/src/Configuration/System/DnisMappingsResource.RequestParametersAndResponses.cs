using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Net;



using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Configuration.System;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.System
{
    public partial class DnisMappingsResource
    {

        /// <summary>
        /// Optional query values for the read call; a null property is left out of the query string
        /// entirely.
        /// </summary>
        public class GetDnisMappingsRequestParameters
        {
		    public string Select { get; set; }
		    public string RightsFilter { get; set; }
        
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                          
                // The session id must be stored as a string; any other type is treated as missing,
                // and it is escaped so it stays one path segment.
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                                
                
                // The invariant culture keeps the path independent of the thread culture. For
                // sessionId "a b" the path is "/icws/a%20b/configuration/dnis-mappings".
                var relativeUrl = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/dnis-mappings", Uri.EscapeDataString(sessionIdValue));
                

                return webServiceUtility.CreateUri(relativeUrl, GetQueryString());
            }


            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();
                 
  
		        var selectValue = Select;
		        if (selectValue != null)
		        {
		            // Every pair is written with a leading '&' so parameters can be added in any
		            // order; the first character is trimmed at the end.
		            queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
		        }
		
		        var rightsFilterValue = RightsFilter;
		        if (rightsFilterValue != null)
		        {
		            queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
		        }
		
                
                // Drops the leading '&'. With Select "x" and RightsFilter "y" the builder holds
                // "&select=x&rightsFilter=y" and this returns "select=x&rightsFilter=y"; with
                // neither set it returns an empty string.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }
            
            /// <summary>
            /// Headers come from the session rather than the parameters object, so every call on
            /// one utility carries that session's token and cookie.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                
	            var pelmedex_icws_csrf_tokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
	            // A missing or non-string token is left out rather than sent empty; whether the
	            // server accepts the request then is up to the server.
	            if(pelmedex_icws_csrf_tokenValue != null)
	            {
	                headers["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_icws_csrf_tokenValue;
	            }
	            
	            var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
	            if(cookieValue != null)
	            {
	                headers["Cookie"] = cookieValue;
	            }
	            
                return headers;
            }
        }

        /// <summary>
        /// StatusCode is always set before this is returned; at most one ResponseNNN is set, and
        /// only the one that matches StatusCode.
        /// </summary>
        public class GetDnisMappingsResponses
        {
            
            /// <summary>
            /// Set only for a 401 and null otherwise, even when the server sent the header with
            /// some other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            internal DnisMappingsDataContract Response200 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is OK
            /// </summary>
            /// <param name="handler">The action to perform if the response is OK</param>
            public void PerformIfResponseIs200(Action<DnisMappingsDataContract> handler)
            {
                // A null handler is ignored rather than treated as an error, as in every Perform
                // method here.
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.OK)
                {
                    return;
                }
                
                // May pass null when the server returned 200 with no body.
                handler(this.Response200);
            }
            
            
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is BadRequest
            /// </summary>
            /// <param name="handler">The action to perform if the response is BadRequest</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                handler(this.Response400);
            }
            
            
            internal ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is Forbidden
            /// </summary>
            /// <param name="handler">The action to perform if the response is Forbidden</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                
                handler(this.Response403);
            }
            
            
            internal ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is NotFound
            /// </summary>
            /// <param name="handler">The action to perform if the response is NotFound</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                
                handler(this.Response404);
            }
            
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is InternalServerError
            /// </summary>
            /// <param name="handler">The action to perform if the response is InternalServerError</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(this.Response500);
            }
            
            
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is Unauthorized
            /// </summary>
            /// <param name="handler">The action to perform if the response is Unauthorized</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                
                handler(this.Response401);
            }
            
            
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is Gone
            /// </summary>
            /// <param name="handler">The action to perform if the response is Gone</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                
                handler(this.Response410);
            }
            

            /// <summary>
            /// Treats the whole 2xx range as success. 204 counts as success even though no typed
            /// 200 handler will run for it.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericalStatus = (int)statusCode;
                return numericalStatus >= 200 && numericalStatus < 300;
            }
            /// <summary>
            /// Performs the specified action if the response is 200 level
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                var statusCode = this.StatusCode;
                if (IsSuccessStatusCode(statusCode))
                {
                    handler(statusCode);
                }
            }
            /// <summary>
            /// Performs the specified action if the response is not in the 200 level
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                var statusCode = this.StatusCode;
                if (!IsSuccessStatusCode(statusCode))
                {
                    handler(statusCode);
                }
            }
            /// <summary>
            /// Performs the specified action if the response was not expected by the API
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                var statusCode = this.StatusCode;
                // Keep this list in step with the cases in the resource's switch; a status added
                // to one but not the other is either handled twice or never.
                if (statusCode == HttpStatusCode.OK || statusCode == HttpStatusCode.BadRequest || statusCode == HttpStatusCode.Forbidden || statusCode == HttpStatusCode.NotFound || statusCode == HttpStatusCode.InternalServerError || statusCode == HttpStatusCode.Unauthorized || statusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(statusCode);
            }

            /// <summary>
            /// Has a public setter, so a caller can change it after the fact and make the Perform
            /// helpers disagree with the ResponseNNN that was filled in.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }


        /// <summary>
        /// The update call takes no query parameters; only the session id shapes the URI.
        /// </summary>
        public class UpdateDnisMappingsRequestParameters
        {
        
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                          
                // Same rule as for the read call: the session id must be a string or the call
                // fails before anything is sent.
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                                
                
                var relativeUrl = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/dnis-mappings", Uri.EscapeDataString(sessionIdValue));
                

                return webServiceUtility.CreateUri(relativeUrl, GetQueryString());
            }


            private string GetQueryString()
            {
                // Always empty, so CreateUri gets no query for the update call.
                return string.Empty;
            }

            
            /// <summary>
            /// Sends the same session token and cookie as the read call; a PUT without the token
            /// may be refused by the server.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                
	            var pelmedex_icws_csrf_tokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
	            if(pelmedex_icws_csrf_tokenValue != null)
	            {
	                headers["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_icws_csrf_tokenValue;
	            }
	            
	            var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
	            if(cookieValue != null)
	            {
	                headers["Cookie"] = cookieValue;
	            }
	            
                return headers;
            }
        }

        /// <summary>
        /// Same rules as for the read responses, except that a 200 carries an update result rather
        /// than the mappings.
        /// </summary>
        public class UpdateDnisMappingsResponses
        {
            
            public string WWW_Authenticate { get; internal set; }
            
            internal UpdateOperationResultDataContract Response200 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is OK
            /// </summary>
            /// <param name="handler">The action to perform if the response is OK</param>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.OK)
                {
                    return;
                }
                
                // May pass null when a 200 came back with no body.
                handler(this.Response200);
            }
            
            
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is BadRequest
            /// </summary>
            /// <param name="handler">The action to perform if the response is BadRequest</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                handler(this.Response400);
            }
            
            
            internal ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is Forbidden
            /// </summary>
            /// <param name="handler">The action to perform if the response is Forbidden</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                
                handler(this.Response403);
            }
            
            
            internal ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is NotFound
            /// </summary>
            /// <param name="handler">The action to perform if the response is NotFound</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                
                handler(this.Response404);
            }
            
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is InternalServerError
            /// </summary>
            /// <param name="handler">The action to perform if the response is InternalServerError</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(this.Response500);
            }
            
            
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is Unauthorized
            /// </summary>
            /// <param name="handler">The action to perform if the response is Unauthorized</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                
                handler(this.Response401);
            }
            
            
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response is Gone
            /// </summary>
            /// <param name="handler">The action to perform if the response is Gone</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                var statusCode = this.StatusCode;
                
                if (statusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                
                handler(this.Response410);
            }
            

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericalStatus = (int)statusCode;
                return numericalStatus >= 200 && numericalStatus < 300;
            }
            /// <summary>
            /// Performs the specified action if the response is 200 level
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                var statusCode = this.StatusCode;
                if (IsSuccessStatusCode(statusCode))
                {
                    handler(statusCode);
                }
            }
            /// <summary>
            /// Performs the specified action if the response is not in the 200 level
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                var statusCode = this.StatusCode;
                if (!IsSuccessStatusCode(statusCode))
                {
                    handler(statusCode);
                }
            }
            /// <summary>
            /// Performs the specified action if the response was not expected by the API
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                var statusCode = this.StatusCode;
                // Must match the switch in UpdateDnisMappings, so that PerformDefault runs only
                // for statuses that no typed handler covers.
                if (statusCode == HttpStatusCode.OK || statusCode == HttpStatusCode.BadRequest || statusCode == HttpStatusCode.Forbidden || statusCode == HttpStatusCode.NotFound || statusCode == HttpStatusCode.InternalServerError || statusCode == HttpStatusCode.Unauthorized || statusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(statusCode);
            }

            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
