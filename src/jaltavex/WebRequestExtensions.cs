/*
 * Gets a WebRequest's response so that HTTP error statuses such as 404 or 500 return their
 * response instead of throwing. A WebException that carries a response is caught and that response
 * returned. One without a response, such as a connection failure, is rethrown.
 */
using System;
using System.Net;

namespace jaltavex
{
    public static class WebRequestExtensions
    {
        /// <summary>
        /// Async counterpart; call it with the IAsyncResult from BeginGetResponse.
        /// </summary>
        public static WebResponse BetterEndGetResponse(this WebRequest request, IAsyncResult asyncResult)
        {
            try
            {
                return request.EndGetResponse(asyncResult);
            }
            catch (WebException e)
            {
                if (e.Response != null)
                {
                    return e.Response;
                }
                else
                {
                    // A bare throw keeps the original stack trace.
                    throw;
                }
            }
        }

        public static WebResponse BetterGetResponse(this WebRequest request)
        {
            try
            {
                return request.GetResponse();
            }
            catch (WebException e)  //for error code: 404, 500...
            {
                if (e.Response != null)
                {
                    return e.Response;
                }
                else
                {
                    throw;
                }
            }
        }
    }
}
