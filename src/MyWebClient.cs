/*
 * A WebClient whose HTTP requests all carry the given CookieContainer and User-Agent, so every
 * download through any WebClient method shares one cookie set and one user agent; requests of
 * other kinds pass through unchanged.
 */
using System;
using System.Net;

namespace Impressão_Desktop
{
    /**
     * WebClient que envia em cada requisição os cookies e o user agent recebidos no link.
     * */
    public class MyWebClient : WebClient
    {
        private CookieContainer cookies;
        private string userAgent;

        public MyWebClient(CookieContainer cookies, string userAgent)
        {
            this.cookies = cookies;
            this.userAgent = userAgent;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            // Only HttpWebRequest has these properties; for other schemes the as-cast yields null
            // and the request is returned as the base class made it.
            HttpWebRequest httpRequest = request as HttpWebRequest;
            if (httpRequest != null)
            {
                httpRequest.CookieContainer = cookies;
                httpRequest.UserAgent = userAgent;
            }
            return request;
        }
    }
}
