// Stand-in for Microsoft.Xrm.Client's CrmConnection (the package is not served): only Parse of a
// "Url=...; Domain=...; Username=...; Password=..." connection string.
using System;
using System.Collections.Generic;

namespace Microsoft.Xrm.Client
{
    public class CrmConnection
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Reads "key=value" pairs separated by ';'. Keys are case-insensitive; a value runs from
        /// the first '=' to the next ';'.
        /// </summary>
        public static CrmConnection Parse(string connectionString)
        {
            CrmConnection connection = new CrmConnection();
            foreach (string pair in connectionString.Split(';'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0)
                {
                    connection.values[pair.Substring(0, equals).Trim()] = pair.Substring(equals + 1).Trim();
                }
            }
            return connection;
        }

        internal string this[string key]
        {
            get
            {
                string value;
                return values.TryGetValue(key, out value) ? value : "";
            }
        }
    }
}
