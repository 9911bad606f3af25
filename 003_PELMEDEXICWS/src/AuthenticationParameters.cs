/*
 * Holds session credentials as a name-to-value map, with three string properties over fixed keys
 * and GetParameter for lookup by any name.
 */
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS
{
    public class AuthenticationParameters : ISessionParameters
    {
        private readonly Dictionary<string, object> _Parameters = new Dictionary<string, object>();

        public string PELMEDEX_ICWS_CSRF_Token
        {
            // The "as" cast yields null when the entry is absent or not a string.
            get { return GetParameter("PELMEDEX-ICWS-CSRF-Token") as string; }
            set { _Parameters["PELMEDEX-ICWS-CSRF-Token"] = value; }
        }

        public string Cookie
        {
            get { return GetParameter("Cookie") as string; }
            set { _Parameters["Cookie"] = value; }
        }

        public string SessionId
        {
            get { return GetParameter("sessionId") as string; }
            set { _Parameters["sessionId"] = value; }
        }

        public object GetParameter(string parameterName)
        {
            object parameterValue;
            // Unknown names return null, so a missing parameter looks the same as one set to null.
            if (_Parameters.TryGetValue(parameterName, out parameterValue))
            {
                return parameterValue;
            }
            return null;
        }
    }
}
