/*
 * Reports whether a URI's host answers an HTTPS GET on port 443 within two seconds, and file URIs
 * always count as available. Results are cached per lower-cased host in a static dictionary shared
 * by all instances, so a cached host is not probed again.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Talrovel.Common.Internet
{
    public class ConnectionChecker : IConnectionChecker
    {
        private static readonly Dictionary<string, bool> Hosts = new Dictionary<string, bool>();

        public bool IsAvailable(Uri uri)
        {
            if (uri.IsFile)
                return true;
            return UriAvalable(uri);
        }

        public bool UriAvalable(Uri uri)
        {
            string host = uri.Host.ToLower();
            if (Hosts.ContainsKey(host))
                return Hosts[host];
            Uri testUri = new Uri("https://" + host + ":443");
            bool ret = false;
            using (HttpClient client = new HttpClient())
            {
                client.Timeout = new TimeSpan(0, 0, 2);
                try
                {
                    // Timeouts, errors and non-success statuses leave ret false, and that false
                    // result is cached too.
                    client.GetAsync(testUri).Result.EnsureSuccessStatusCode();
                    ret = true;
                }
                catch (Exception)
                {
                }
            }
            Hosts.Add(host, ret);
            return ret;
        }
    }
}
