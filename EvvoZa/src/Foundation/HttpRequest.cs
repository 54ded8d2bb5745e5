/*
 * Sends HTTP requests to a base address looked up by key in SeverGlobal.Current plus a relative
 * url, then passes the response text to a hand callback or returns it as a model. executeaSync,
 * execute<T, M> and ExecuteBackstage block on GetResponse and finish on the calling thread.
 * execute<T> instead gives the serialized input to a new RequestObj, whose post methods call
 * BeginGetResponse and finish in a completion callback. RequestObj keeps its busy and outcome
 * flags in static fields, so every instance shares them. executeaSync and the three completion
 * callbacks copy a non-blank token response header into ProjectConfig.Instance.Token, which
 * executeaSync and the RequestObj posts send as x-auth-token.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;

using DalbedexUtility;
using EvvoZa;
using SytaRo;

namespace Foundation
{
    public class HttpRequest
    {
        /// <summary>
        /// Builds the full address from the "host" entry and serializes inparam with
        /// Serializable&lt;T&gt;(). It then gives the text to a new RequestObj carrying handler, so
        /// the result arrives later through handler from that object's completion callback.
        /// </summary>
        public static void execute<T>(T inparam, String url, hand handler, String method = "POST")
        {
            String hurl = SeverGlobal.Current["host"];
            // Plain concatenation with no separator added: host value H and url U become HU, so
            // one of them must supply the joining slash.
            String urlParh = hurl + url;
            String inparamstr = inparam.Serializable<T>();

            RequestObj obj = new RequestObj();
            obj.handler = handler;

            // Only a DalvaRel.USGetAuthByType_InParam can reach the two flag-tracking posts: type
            // "02" goes to postWithRight and "03" to postWithAliRight. Any other type value, such
            // as "01", falls back to postWith, as every other input type does.
            if (inparam is DalvaRel.USGetAuthByType_InParam)
            {
                DalvaRel.USGetAuthByType_InParam pp = inparam as DalvaRel.USGetAuthByType_InParam;
                if (pp.type == "02")
                {
                    obj.postWithRight(urlParh, inparamstr); //查看本地权限
                }
                else if (pp.type == "03")
                {
                    obj.postWithAliRight(urlParh, inparamstr);  //查看云文库权限
                }
                else
                {
                    obj.postWith(urlParh, inparamstr);
                }
            }
            else
            {
                obj.postWith(urlParh, inparamstr);
            }


        }

        /// <summary>
        /// Runs synchronously: it writes the body, waits on GetResponse up to the timeout, and
        /// calls handler on the calling thread before returning.
        /// </summary>
        public static void executeaSync<T>(T inparam, String url, hand handler, String method = "POST")
        {
            GC.Collect();
            try
            {
                String hurl = SeverGlobal.Current["host"];
                String urlParh = hurl + url;

                String resultStr = String.Empty;
                HttpWebRequest req = WebRequest.Create(urlParh) as HttpWebRequest;
                req.Method = method;
                // 3000 ms: a server that answers more slowly makes GetResponse throw a
                // WebException, which the catch turns into handler(String.Empty, new Error()).
                req.Timeout = 3000;
                // A null Proxy sends the request straight to the host instead of through the
                // system proxy settings.
                req.Proxy = null;
                req.KeepAlive = false;

                // loginid is added only when LoginID differs from the empty string, while
                // x-auth-token is added on every call with whatever Token currently holds.
                if (ProjectConfig.Instance.LoginID != "")
                {
                    req.Headers.Add("loginid", ProjectConfig.Instance.LoginID);
                }
                req.Headers.Add("x-auth-token", ProjectConfig.Instance.Token);
                req.UserAgent = "M-C";

                // The body is written only for POST; with any other method inparam is never
                // serialized and only the URL is requested.
                if (method == "POST")
                {
                    String pstData = inparam.Serializable<T>();
                    byte[] postData = Encoding.UTF8.GetBytes(pstData);
                    Stream reqStream = req.GetRequestStream();
                    reqStream.Write(postData, 0, postData.Length);
                    reqStream.Close();
                }
                Console.WriteLine(req.RequestUri.AbsoluteUri);

                // GetResponse also throws for error status codes such as 404 or 500, so those
                // reach the catch instead of the success path.
                HttpWebResponse result = req.GetResponse() as HttpWebResponse;
                Stream stream = result.GetResponseStream();
                using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("UTF-8")))
                {
                    resultStr = reader.ReadToEnd();
                }
                stream.Close();


                //从当前的响应头中获取token
                String headerToken = result.Headers.Get("token");
                // The token is replaced only when the header holds at least one non-whitespace
                // character; a missing or blank header keeps the current token for later requests.
                if (!String.IsNullOrEmpty(headerToken) && !String.IsNullOrWhiteSpace(headerToken))
                {
                    ProjectConfig.Instance.Token = result.Headers.Get("token");
                }

                // The response is closed before the handler runs, so a handler that throws keeps no
                // connection open. If the handler throws, the catch calls it a second time with an Error.
                result.Close();
                result = null;
                handler(resultStr, null);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                handler(String.Empty, new Error());
            }
        }

        /// <summary>
        /// Targets the "hostkafka" base address and sends no loginid, token or user-agent header.
        /// It returns the response text deserialized as M. Any exception from the request through
        /// Deserialize&lt;M&gt; is caught and yields default(M), which is null when M is a class,
        /// so callers must check the result.
        /// </summary>
        public static M execute<T, M>(T inparam, String url, String method = "POST") where M : LKModelRst
        {

            GC.Collect();
            try
            {
                String hurl = SeverGlobal.Current["hostkafka"];
                String urlParh = hurl + url;

                String resultStr = String.Empty;
                HttpWebRequest req = WebRequest.Create(urlParh) as HttpWebRequest;
                req.Method = method;
                req.Timeout = 3000;
                req.Proxy = null;
                req.KeepAlive = false;

                if (method == "POST")
                {
                    String pstData = inparam.Serializable<T>();
                    byte[] postData = Encoding.UTF8.GetBytes(pstData);
                    Stream reqStream = req.GetRequestStream();
                    reqStream.Write(postData, 0, postData.Length);
                    reqStream.Close();
                }

                HttpWebResponse result = req.GetResponse() as HttpWebResponse;
                Stream stream = result.GetResponseStream();
                using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("UTF-8")))
                {
                    resultStr = reader.ReadToEnd();
                }
                stream.Close();
                result.Close();
                result = null;

                return resultStr.Deserialize<M>();
            }
            catch (Exception exp)
            {
                Console.Write(exp.Message);
                return default(M);
            }

        }

        /// <summary>
        /// Sends to the "backstage" base address with only the caller's headers and a 20 s timeout,
        /// then hands the raw response text to handler. handler may be null here, because both the
        /// success and failure paths check it before calling.
        /// </summary>
        public static void ExecuteBackstage(Dictionary<string, string> headers, string url, hand handler,
            string method = "POST")
        {
            try
            {
                String hurl = SeverGlobal.Current["backstage"];
                String urlParh = hurl + url;

                var req = WebRequest.Create(urlParh) as HttpWebRequest;
                req.Method = method;
                // ContentType is set, but nothing is written to the request stream, so the request
                // carries no body even for POST.
                req.ContentType = "application/json;charset=utf-8";
                req.Timeout = 20000;
                req.Proxy = null;
                req.KeepAlive = false;

                // A null dictionary throws here inside the try, and handler then receives an
                // Error. A restricted header name such as Content-Type makes Headers.Add throw and
                // takes the same path.
                foreach (var key in headers.Keys)
                {
                    req.Headers.Add(key, headers[key]);
                }

                var result = req.GetResponse();
                // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on
                // .NET Core, unlike the explicit UTF-8 the other methods here use.
                var reader = new StreamReader(result.GetResponseStream(), Encoding.Default);
                var resultStr = reader.ReadToEnd();
                reader.Close();
                result.Close();
                if (handler != null)
                    handler(resultStr, null);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                if (handler != null)
                    handler(String.Empty, new Error());
            }
        }
    }

    /// <summary>
    /// Each execute&lt;T&gt; call creates one instance to hold its handler. The busy flags, lock
    /// objects and outcome flags are static and shared by all instances, so posts in flight at the
    /// same time read and change the same state.
    /// </summary>
    public class RequestObj
    {
        public static volatile object loc = new object();
        public static volatile bool IsRuning = false;
        /// <summary>
        /// Outcome of postWithRight: -1 when that post is rejected as busy or fails before sending,
        /// and 1 once CompleateRight's handler call returns. A failed response leaves the value
        /// unchanged.
        /// </summary>
        public static volatile int IsCallBackRight = -1;
        public static volatile object locAli = new object();
        /// <summary>
        /// Set to false when postWithAliRight fails before sending. CompleateAliRight sets it to
        /// true after a response handed to a non-null handler and after any failure, so true does
        /// not by itself mean success.
        /// </summary>
        public static volatile bool IsAliCallBackRight = false;
        /// <summary>
        /// Busy flag read only by postWithAliRight and cleared by it and CompleateAliRight,
        /// separate from IsRuning, so an Ali post and a postWith or postWithRight can be pending
        /// together.
        /// </summary>
        public static volatile bool IsAliRuning = false;
        /// <summary>
        /// Must be set before a post method runs, because their failure paths call it without a
        /// null check, unlike the completion callbacks.
        /// </summary>
        public hand handler;

        public void postWith(String urlstr, String requeststr)
        {
            GC.Collect();
            // When IsRuning is already true the request is not sent. The else branch reports an
            // Error at once and also clears IsRuning, so the next call after a rejected one
            // proceeds.
            if (IsRuning == false)
            {
                IsRuning = true;
                try
                {
                    HttpWebRequest req = WebRequest.Create(urlstr) as HttpWebRequest;
                    req.Method = "POST";
                    // HttpWebRequest.Timeout bounds synchronous calls such as GetRequestStream
                    // here, but it does not bound the asynchronous BeginGetResponse wait.
                    req.Timeout = 30000;
                    req.Proxy = null;
                    req.KeepAlive = false;
                    if (ProjectConfig.Instance.LoginID != "")
                    {
                        req.Headers.Add("loginid", ProjectConfig.Instance.LoginID);
                    }
                    req.Headers.Add("x-auth-token", ProjectConfig.Instance.Token);

                    // Unlike executeaSync, these posts also send region and language taken from
                    // NormalConfig.Current.
                    req.Headers.Add("region", NormalConfig.Current.BusinessDistrict);
                    req.Headers.Add("language", NormalConfig.Current.UILanguage);
                    req.UserAgent = "M-C";
                    byte[] postData = Encoding.UTF8.GetBytes(requeststr);
                    Stream reqStream = req.GetRequestStream();
                    reqStream.Write(postData, 0, postData.Length);
                    reqStream.Close();
                    Console.WriteLine(req.RequestUri.AbsoluteUri);
                    // BeginGetResponse returns at once, and Compleate runs later on a thread-pool
                    // thread with req as its state. The finally then clears IsRuning immediately,
                    // so the flag is false while the response is still pending.
                    req.BeginGetResponse(Compleate, req);
                }
                catch (Exception exp)
                {
                    Console.WriteLine(exp.Message);
                    handler(String.Empty, new Error());
                }
                finally
                {
                    lock (loc)
                    {
                        IsRuning = false;
                    }
                }
            }
            else
            {
                handler(String.Empty, new Error());
                lock (loc)
                {
                    IsRuning = false;
                }
            }
        }

        /// <summary>
        /// Completion callback for postWith. It clears IsRuning first, so the flag is released
        /// whether or not reading succeeds. It then reads the whole body with StreamReader's
        /// default UTF-8 decoding, updates the token and passes the text to handler.
        /// </summary>
        public void Compleate(IAsyncResult asyncResult)
        {
            lock (loc)
            {
                IsRuning = false;
            }
            try
            {
                String resultStr = String.Empty;
                // EndGetResponse rethrows any network or error-status failure of the asynchronous
                // request here, and the catch turns it into an Error for handler.
                HttpWebResponse result = (asyncResult.AsyncState as HttpWebRequest).EndGetResponse(asyncResult) as HttpWebResponse;
                resultStr = new StreamReader(result.GetResponseStream()).ReadToEnd();
                //从当前的响应头中获取token
                String headerToken = result.Headers.Get("token");
                if (!String.IsNullOrEmpty(headerToken) && !String.IsNullOrWhiteSpace(headerToken))
                {
                    ProjectConfig.Instance.Token = result.Headers.Get("token");
                }

                result.Close();
                result = null;
                if (handler != null)
                {
                    handler(resultStr, null);
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                if (handler != null)
                {
                    handler(String.Empty, new Error());
                }
            }
        }



        /// <summary>
        /// Sends the same request as postWith, but with CompleateRight as the callback and
        /// IsCallBackRight recording the outcome. It shares IsRuning with postWith, so either one
        /// sending makes the other report busy.
        /// </summary>
        public void postWithRight(String urlstr, String requeststr)
        {
            GC.Collect();
            if (IsRuning == false)
            {
                IsRuning = true;
                try
                {
                    HttpWebRequest req = WebRequest.Create(urlstr) as HttpWebRequest;
                    req.Method = "POST";
                    req.Timeout = 30000;
                    req.Proxy = null;
                    req.KeepAlive = false;
                    if (ProjectConfig.Instance.LoginID != "")
                    {
                        req.Headers.Add("loginid", ProjectConfig.Instance.LoginID);
                    }
                    req.Headers.Add("x-auth-token", ProjectConfig.Instance.Token);

                    req.Headers.Add("region", NormalConfig.Current.BusinessDistrict);
                    req.Headers.Add("language", NormalConfig.Current.UILanguage);
                    req.UserAgent = "M-C";
                    byte[] postData = Encoding.UTF8.GetBytes(requeststr);
                    Stream reqStream = req.GetRequestStream();
                    reqStream.Write(postData, 0, postData.Length);
                    reqStream.Close();
                    Console.WriteLine(req.RequestUri.AbsoluteUri);
                    req.BeginGetResponse(CompleateRight, req);
                }
                catch (Exception exp)
                {
                    Console.WriteLine(exp.Message);
                    // Set before handler runs, so a handler that reads IsCallBackRight here sees
                    // -1.
                    IsCallBackRight = -1;
                    // This failure path passes an Error with an empty body, like the busy
                    // path.
                    handler(String.Empty, new Error());
                }
                finally
                {
                    lock (loc)
                    {
                        IsRuning = false;
                    }
                }
            }
            else
            {
                IsCallBackRight = -1;
                handler(String.Empty, new Error());
                lock (loc)
                {
                    IsRuning = false;
                }
            }
        }

        /// <summary>
        /// Completion callback for postWithRight; it mirrors Compleate and also records a delivered
        /// response in IsCallBackRight.
        /// </summary>
        public void CompleateRight(IAsyncResult asyncResult)
        {
            lock (loc)
            {
                IsRuning = false;
            }
            try
            {
                String resultStr = String.Empty;
                HttpWebResponse result = (asyncResult.AsyncState as HttpWebRequest).EndGetResponse(asyncResult) as HttpWebResponse;
                resultStr = new StreamReader(result.GetResponseStream()).ReadToEnd();
                //从当前的响应头中获取token
                String headerToken = result.Headers.Get("token");
                if (!String.IsNullOrEmpty(headerToken) && !String.IsNullOrWhiteSpace(headerToken))
                {
                    ProjectConfig.Instance.Token = result.Headers.Get("token");
                }

                result.Close();
                result = null;
                if (handler != null)
                {
                    handler(resultStr, null);
                    // Set only when handler is non-null and only after it returns, so code inside
                    // handler still sees the previous value.
                    IsCallBackRight = 1;
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                if (handler != null)
                {
                    handler(String.Empty, new Error());
                }
            }
        }



        /// <summary>
        /// Guarded by its own IsAliRuning flag and locAli lock instead of IsRuning. When the flag
        /// is already true there is no else branch, so the request is dropped and handler is never
        /// called.
        /// </summary>
        public void postWithAliRight(String urlstr, String requeststr)
        {
            GC.Collect();
            if (IsAliRuning == false)
            {
                lock (locAli)
                {
                    IsAliRuning = true;
                }
                try
                {
                    HttpWebRequest req = WebRequest.Create(urlstr) as HttpWebRequest;
                    req.Method = "POST";
                    req.Timeout = 30000;
                    req.Proxy = null;
                    req.KeepAlive = false;
                    if (ProjectConfig.Instance.LoginID != "")
                    {
                        req.Headers.Add("loginid", ProjectConfig.Instance.LoginID);
                    }
                    req.Headers.Add("x-auth-token", ProjectConfig.Instance.Token);

                    req.Headers.Add("region", NormalConfig.Current.BusinessDistrict);
                    req.Headers.Add("language", NormalConfig.Current.UILanguage);
                    req.UserAgent = "M-C";
                    byte[] postData = Encoding.UTF8.GetBytes(requeststr);
                    Stream reqStream = req.GetRequestStream();
                    reqStream.Write(postData, 0, postData.Length);
                    reqStream.Close();
                    Console.WriteLine(req.RequestUri.AbsoluteUri);
                    req.BeginGetResponse(CompleateAliRight, req);
                }
                catch (Exception exp)
                {
                    Console.WriteLine(exp.Message);
                    IsAliCallBackRight = false;
                    handler(String.Empty, new Error());
                }
                finally
                {
                    lock (locAli)
                    {
                        IsAliRuning = false;
                    }
                }
            }
        }

        /// <summary>
        /// Completion callback for postWithAliRight. It clears no busy flag at the start and resets
        /// IsAliRuning only in its finally, without taking locAli.
        /// </summary>
        public void CompleateAliRight(IAsyncResult asyncResult)
        {
            try
            {
                String resultStr = String.Empty;
                HttpWebResponse result = (asyncResult.AsyncState as HttpWebRequest).EndGetResponse(asyncResult) as HttpWebResponse;
                resultStr = new StreamReader(result.GetResponseStream()).ReadToEnd();
                //从当前的响应头中获取token
                String headerToken = result.Headers.Get("token");
                if (!String.IsNullOrEmpty(headerToken) && !String.IsNullOrWhiteSpace(headerToken))
                {
                    ProjectConfig.Instance.Token = result.Headers.Get("token");
                }

                result.Close();
                result = null;
                if (handler != null)
                {
                    handler(resultStr, null);
                    IsAliCallBackRight = true;
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                if (handler != null)
                {
                    handler(String.Empty, new Error());
                }
                IsAliCallBackRight = true;
            }
            finally
            {
                IsAliRuning = false;

            }
        }
    }
}
