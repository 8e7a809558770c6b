/*
 * Sends HTTP requests and returns the response body in one of two ways: synchronously, as a status
 * code plus an out value, or asynchronously, through a callback run on a thread-pool thread. The
 * url-based public Send overloads prefix the shared Domain string to the url and delegate to the
 * private PostData overloads. One PostData sends a text body, one queues the same work on the
 * thread pool, and one builds a multipart form with files in memory. The host-based Send overloads
 * normalize host and path, use an OpenSslHttpsClient on port 443 when secure is true, and
 * otherwise fall back to the url-based overloads. The PostData overloads report 1 with the body on
 * success, or -1 with "-1,<message>,<partial body>" when a WebException is caught.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Collections.Specialized;

namespace Utils
{
#pragma warning disable 1591
    /// <summary>
    /// The type parameter T appears in no parameter, and handlers in this file receive the response
    /// body text as sender.
    /// </summary>
    public delegate void CallBackEventHandler<T>(object sender, CallBackEventArgs e);
    /// <summary>
    /// Carries the outcome of one request: ResultI is 1 on success or -1 on failure, ResultS is the
    /// body or error text, Url is the requested url and Content is the request body that was sent.
    /// </summary>
    public class CallBackEventArgs : EventArgs
    {
        public string ResultS { get => resultS; set => resultS = value; }
        public int ResultI { get => resultI; set => resultI = value; }

        public string Url { get => url; set => url = value; }
        public string Content { get => content; set => content = value; }
        public object Entity { get => entity; set => entity = value; }

        /// <summary>
        /// The string fields start as empty strings, so unset properties read as "" rather than
        /// null, while ResultI reads 0 and Entity reads null.
        /// </summary>
        string resultS = string.Empty;
        int resultI;
        string url = string.Empty;
        string content = string.Empty;
        object entity;
    }

    /// <summary>
    /// The cookie container and Domain belong to the instance, so every call made through the same
    /// HttpHelper shares them.
    /// </summary>
    public class HttpHelper
    {
        static HttpHelper _instance;
        internal HttpHelper() { }
        internal string Domain = "";
        /// <summary>
        /// Created on first read when no instance exists; the setter can replace it, and later
        /// reads then return the replacement.
        /// </summary>
        public static HttpHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new HttpHelper();
                }
                return _instance;
            }
            set { _instance = value; }
        }

        /// <summary>
        /// Attached to a request only when newCookie is false, so cookies set by one response are
        /// sent on later requests from the same instance.
        /// </summary>
        CookieContainer cc = new CookieContainer();

        /// <summary>
        /// Returns 1 whenever GetResponse completes without a WebException, even if the status is
        /// not 200; in that case result stays empty. HttpWebRequest throws a WebException for error
        /// statuses and timeouts, and that path returns -1 with result set to "-1," plus the
        /// message plus ",".
        /// </summary>
        int PostData(string url, string postDataStr, string cType, string httpVerb, string author, out string result, bool newCookie = true, bool keepAlive = false)
        {
            HttpWebRequest request = null;
            if (url.StartsWith("https", StringComparison.InvariantCultureIgnoreCase))
            {
                request = WebRequest.Create(url) as HttpWebRequest;
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                request.ProtocolVersion = HttpVersion.Version11;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.CheckCertificateRevocationList = true;
                ServicePointManager.DefaultConnectionLimit = 100;
                ServicePointManager.Expect100Continue = false;
            }
            else
            {
                request = (HttpWebRequest)WebRequest.Create(url);
            }
            // The same container is reused across requests only when the caller opts out of a
            // fresh cookie jar.
            if (newCookie == false)
                request.CookieContainer = cc;
            request.KeepAlive = keepAlive;
            request.Credentials = CredentialCache.DefaultCredentials;
            // A 5-second limit that applies to both GetRequestStream and GetResponse. The callback
            // overload sets no timeout, so the HttpWebRequest default applies there.
            request.Timeout = 5 * 1000;
            if (!string.IsNullOrEmpty(author))
                request.Headers.Add("Authorization", author);
            if (!string.IsNullOrEmpty(cType))
                request.ContentType = cType;
            // If httpVerb is empty, the method stays GET. Writing a body with GET makes
            // GetRequestStream throw ProtocolViolationException, which is not a WebException and
            // so leaves this method uncaught.
            if (!string.IsNullOrEmpty(httpVerb))
                request.Method = httpVerb;
            Encoding encoding = Encoding.UTF8;
            result = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(postDataStr))
                {
                    // ContentLength must be the UTF-8 byte count and must be set before the
                    // request stream is opened; for example, "é" counts as 2 bytes, not 1.
                    byte[] data = encoding.GetBytes(postDataStr);
                    request.ContentLength = data.Length;

                    Stream newStream = request.GetRequestStream();
                    // 发送请求
                    newStream.Write(data, 0, data.Length);
                    newStream.Close();
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // The body is read only for 200; other statuses that reach here without
                    // throwing leave result empty while the method still returns 1.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        using (var stream = response.GetResponseStream())
                        {
                            using (StreamReader streamReader = new StreamReader(stream, encoding))
                            {
                                result = streamReader.ReadToEnd();
                                streamReader.Close();
                            }
                            stream.Close();
                        }

                    }
                    response.Close();
                }

                return 1;
            }
            catch (WebException ex)
            {
                // result is normally still empty at this point, so the text is usually
                // "-1,<message>," with nothing after the last comma.
                result = "-1," + ex.Message + "," + result;
                return -1;
            }
            finally
            {
                // Runs on both success and failure, so the request is aborted and its connection
                // released before either return value is seen.
                request.Abort();
            }

        }

        /// <summary>
        /// Accepts a server certificate only when the TLS handshake reported no policy errors.
        /// Because it is installed as the global callback, it governs certificate checks for the
        /// whole process.
        /// </summary>
        private bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Headers and method are set on the caller's thread, and the method returns at once;
        /// sending, reading and the callback all run later on a thread-pool thread. The handler
        /// receives the body text as sender.
        /// </summary>
        void PostData<T>(string url, string postDataStr, string cType, string httpVerb, string author, CallBackEventHandler<T> callback = null, bool newCookie = true, bool keepAlive = false)
        {
            HttpWebRequest request = null;
            if (url.StartsWith("https", StringComparison.InvariantCultureIgnoreCase))
            {
                request = WebRequest.Create(url) as HttpWebRequest;
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                request.ProtocolVersion = HttpVersion.Version11;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.CheckCertificateRevocationList = true;
                ServicePointManager.DefaultConnectionLimit = 100;
                ServicePointManager.Expect100Continue = false;
            }
            else
            {
                request = (HttpWebRequest)WebRequest.Create(url);
            }
            if (newCookie == false)
                request.CookieContainer = cc;
            request.KeepAlive = keepAlive;
            request.Credentials = CredentialCache.DefaultCredentials;
            if (!string.IsNullOrEmpty(author))
                request.Headers.Add("Authorization", author);
            if (!string.IsNullOrEmpty(cType))
                request.ContentType = cType;
            if (!string.IsNullOrEmpty(httpVerb))
                request.Method = httpVerb;
            Encoding encoding = Encoding.UTF8;
            // The queued lambda captures request, url, postDataStr and callback, so these must not
            // be changed by the caller after this call.
            ThreadPool.QueueUserWorkItem((oo) =>
            {
                var result = string.Empty;
                try
                {
                    if (!string.IsNullOrEmpty(postDataStr))
                    {
                        byte[] data = encoding.GetBytes(postDataStr);
                        request.ContentLength = data.Length;
                        var newStream = request.GetRequestStream();
                        newStream.Write(data, 0, data.Length);
                    }

                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            using (var stream = response.GetResponseStream())
                            {
                                using (StreamReader streamReader = new StreamReader(stream, encoding))
                                {
                                    result = streamReader.ReadToEnd();
                                    streamReader.Close();
                                }
                                stream.Close();
                            }

                        }
                        response.Close();
                    }
                    request.Abort();
                    // If this success callback throws, the catch (Exception) below catches it and
                    // the callback runs a second time with ResultI -1 and the exception's message.
                    callback?.Invoke(result, new CallBackEventArgs { ResultI = 1, ResultS = result, Url = url, Content = postDataStr });
                }
                catch (WebException ex)
                {
                    // On failure the callback gets ResultI -1
                    // and the same "-1,<message>," text.
                    result = "-1," + ex.Message + "," + result;
                    try { callback?.Invoke(result, new CallBackEventArgs { ResultI = -1, ResultS = result, Url = url, Content = postDataStr }); }
                    catch (Exception) { }
                }
                catch (Exception ex)
                {
                    // Non-web exceptions, such as ProtocolViolationException or errors from the
                    // callback, are reported the same way as WebException. A failure thrown by the
                    // error callback itself is swallowed.
                    result = "-1," + ex.Message + "," + result;
                    try { callback?.Invoke(result, new CallBackEventArgs { ResultI = -1, ResultS = result, Url = url, Content = postDataStr }); }
                    catch (Exception) { }
                }
            });
        }

        /// <summary>
        /// The whole multipart body is built in a MemoryStream first so ContentLength is known
        /// before sending. Each form field is written as a boundary plus a name/value part. Each
        /// existing file is written as a boundary, a header and its raw bytes. A closing boundary
        /// ends the body. No timeout is set unless timeOut, in milliseconds, is given.
        /// </summary>
        int PostData(out string result, string url, string author, string fkeyName, string[] files, NameValueCollection formFields = null, int? timeOut = null)
        {
            // The boundary is "------" followed by the current tick count in hex. Parts are
            // delimited by "--" plus the boundary, and the closing delimiter adds a trailing "--".
            string boundary = "------" + DateTime.Now.Ticks.ToString("x");
            byte[] beginBoundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] endBoundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--");
            string stringHeaderTemplate = "\r\n--" + boundary + "\r\n" +
            "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
            string fileHeaderTemplate = "Content-Disposition: form-data; name=\"{0}\"; " +
            "filename=\"{1}\"\r\nContent-Type:application/octet-stream\r\n\r\n";
            HttpWebRequest request = null;
            if (url.StartsWith("https", StringComparison.InvariantCultureIgnoreCase))
            {
                request = WebRequest.Create(url) as HttpWebRequest;
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                request.ProtocolVersion = HttpVersion.Version11;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.CheckCertificateRevocationList = true;
                ServicePointManager.DefaultConnectionLimit = 100;
                ServicePointManager.Expect100Continue = false;
            }
            else
            {
                request = (HttpWebRequest)WebRequest.Create(url);
            }
            if (!string.IsNullOrEmpty(author))
                request.Headers.Add("Authorization", author);
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.Method = "POST";
            request.KeepAlive = true;
            if (timeOut.HasValue)
                request.Timeout = timeOut.Value;

            Stream memStream = new MemoryStream();
            if (formFields != null)
            {
                // Cast<string> enumerates the keys. The NameValueCollection indexer joins multiple
                // values for one key with commas, so a key added twice with "a" and "b" is sent
                // once as "a,b".
                string[] formitems = formFields.Cast<string>()
                                               .Select(key => string.Format(stringHeaderTemplate, key, formFields[key]))
                                               .ToArray();
                byte[][] postedBytes = formitems.Select(formitem => Encoding.UTF8.GetBytes(formitem))
                                                .ToArray();
                foreach (var formitembytes in postedBytes)
                    memStream.Write(formitembytes, 0, formitembytes.Length);
            }
            if (files != null && files.Length > 0)
            {
                for (int j = 0; j < files.Length; j++)
                {
                    // Null entries and paths that do not exist are skipped without error, so a
                    // request can go out with fewer files than were passed.
                    if (files[j] != null && File.Exists(files[j]))
                    {
                        memStream.Write(beginBoundary, 0, beginBoundary.Length);
                        // Every file uses the same form field name fkeyName, and the filename
                        // parameter carries the path exactly as passed in, directory part
                        // included.
                        string headerChunk = string.Format(fileHeaderTemplate, fkeyName, files[j]);
                        byte[] rheaderTmp = Encoding.UTF8.GetBytes(headerChunk);
                        memStream.Write(rheaderTmp, 0, rheaderTmp.Length);
                        using (FileStream fileStream = new FileStream(files[j], FileMode.Open, FileAccess.Read))
                        {
                            // Copies the file in 1024-byte chunks, writing only the bytes actually
                            // read on each pass.
                            byte[] buffer = new byte[1024];
                            int reading = 0;
                            while ((reading = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                            {
                                memStream.Write(buffer, 0, reading);
                            }
                        }
                    }
                }
            }

            // Always written, so with no fields and no files the body is just the closing
            // delimiter.
            memStream.Write(endBoundary, 0, endBoundary.Length);
            request.ContentLength = memStream.Length;
            result = string.Empty;
            try
            {
                using (var requestStream = request.GetRequestStream())
                {
                    // Rewound before reading because the writes above left the position at the
                    // end. The whole body, files included, is then copied into one array held in
                    // memory.
                    memStream.Position = 0;
                    byte[] tempBuffer = new byte[memStream.Length];
                    memStream.Read(tempBuffer, 0, tempBuffer.Length);
                    memStream.Close();
                    requestStream.Write(tempBuffer, 0, tempBuffer.Length);
                }

                // Unlike the text overload, the status code is not checked here; any response that
                // does not throw is read into result.
                using (var response = request.GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream, Encoding.UTF8))
                        {
                            result = streamReader.ReadToEnd();
                            streamReader.Close();
                        }
                        stream.Close();
                    }
                    response.Close();
                }
                request.Abort();
                return 1;
            }
            catch (WebException ex)
            {
                // Only WebException is caught. IO errors from opening or reading the files happen
                // before the try block and propagate to the caller.
                result = "-1," + ex.Message + "," + result;
                return -1;
            }
        }

        /// <summary>
        /// T is not used. The body or the "-1,..." error text is returned through response as a
        /// string, and the int from PostData is passed on unchanged.
        /// </summary>
        public int Send<T>(string url, string data, string cType, string httpVerb, string author, out object response)
        {
            string result;
            var flag = PostData(Domain + url, data, cType, httpVerb, author, out result, newCookie: true, keepAlive: false);
            if (flag > 0)
            {
                response = result;
                return flag;
            }
            response = result;
            return flag;
        }

        /// <summary>
        /// No timeout is passed, so the multipart request uses the HttpWebRequest default.
        /// </summary>
        public int Send(out object response, string url, string author, string fileKey, string[] files, NameValueCollection formFields = null)
        {
            string result;
            var flag = PostData(out result, Domain + url, author, fileKey, files, formFields);
            response = result;
            return flag;
        }
        /// <summary>
        /// Each reply goes to the callback given with its own request.
        /// </summary>
        public void Send<T>(string url, string data, string cType, string httpVerb, string author, CallBackEventHandler<T> callback = null)
        {
            // The caller's callback is wrapped so it receives a freshly copied CallBackEventArgs
            // rather than the one built inside PostData.
            PostData<T>(Domain + url, data, cType, httpVerb, author, (s, e) => httpCallback(s, e, callback), newCookie: true, keepAlive: false);
        }

        /// <summary>
        /// Entity is always null in the args passed on.
        /// </summary>
        private void httpCallback<T>(object sender, CallBackEventArgs e, CallBackEventHandler<T> cb)
        {
            // When e is null the caller's callback is never invoked.
            if (e != null)
            {
                var argss = new CallBackEventArgs() { ResultI = e.ResultI, ResultS = e.ResultS, Url = e.Url, Content = e.Content };
                if (e.ResultI > 0)
                {
                    argss.Entity = null;
                }

                cb?.Invoke(e.ResultS, argss);
            }

        }

        public int Send<T>(bool secure, string host, string path, string data, string cType, string httpVerb, string author, out object response)
        {
            if (host.StartsWith("https://", true, null))
            {
                host = host.Substring("https://".Length);
            }
            else if (host.StartsWith("http://", true, null))
            {
                host = host.Substring("http://".Length);
            }
            host = host.TrimEnd("/".ToCharArray());
            path = path.TrimStart("/".ToCharArray());
            var url = string.Format("{0}://{1}/{2}", secure ? "https" : "http", host, path);

            // The secure branch always returns 1 and sets response to the body text whatever the
            // status. Exceptions from the client propagate to the caller instead of becoming
            // "-1,..." text.
            if (secure)
            {
                using (var client = new OpenSslHttpsClient())
                {
                    client.ConnectTimeoutMs = 8000;
                    client.SslIoTimeoutMs = 12000;

                    var headers = new System.Collections.Generic.Dictionary<string, string>
                {
                    { "User-Agent", "OpenSsl-CSharp-ZKBioTime/1.0" },
                    { "Content-Type", cType }
                };
                    if (!string.IsNullOrEmpty(author))
                        headers.Add("Authorization", author);

                    var bytes = System.Text.Encoding.UTF8.GetBytes(data);
                    // The port is fixed at 443, and the path is sent with a single leading slash
                    // restored after the trim above.
                    var resp = client.PostData(host, "/" + path, httpVerb, 443, headers, bytes);

                    response = resp.BodyText;
                    return 1;
                }
            }

            // The non-secure url is full, and the url overload still prefixes Domain to it.
            return Send<T>(url, data, cType, httpVerb, author, out response);
        }


        /// <summary>
        /// In the secure branch fileKey is not forwarded; each file item carries only its path.
        /// Response is whatever PostMultipart returns rather than a string.
        /// </summary>
        public int Send(bool secure, string host, string path, out object response, string author, string fileKey, string[] files, NameValueCollection formFields = null)
        {
            if (host.StartsWith("https://", true, null))
            {
                host = host.Substring("https://".Length);
            }
            else if (host.StartsWith("http://", true, null))
            {
                host = host.Substring("http://".Length);
            }
            host = host.TrimEnd("/".ToCharArray());
            path = path.TrimStart("/".ToCharArray());
            var url = string.Format("{0}://{1}/{2}", secure ? "https" : "http", host, path);
            if (secure)
            {
                using (var client = new OpenSslHttpsClient())
                {
                    client.ConnectTimeoutMs = 8000;
                    client.SslIoTimeoutMs = 12000;

                    var headers = new System.Collections.Generic.Dictionary<string, string>
                {
                    { "User-Agent", "OpenSsl-CSharp-ZKBioTime/1.0" }
                };

                    if (!string.IsNullOrEmpty(author))
                        headers.Add("Authorization", author);

                    var fields = new Dictionary<string, string>();
                    if (formFields != null)
                    {
                        foreach (string s in formFields.Keys)
                        {
                            fields.Add(s, formFields[s]);
                        }
                    }

                    var f = new List<MultipartFileItem>();
                    if (files != null)
                    {
                        foreach (var s in files)
                        {
                            // Unlike the non-secure path, null or missing file paths are not
                            // filtered out here but passed to the client as they are.
                            f.Add(new MultipartFileItem { FilePath = s });
                        }
                    }

                    response = client.PostMultipart(host, "/" + path, f, fields, headers, 443);

                    return 1;
                }
            }
            // The non-secure route skips null or missing files and never forwards a timeout.
            return Send(out response, url, author, fileKey, files, formFields);
        }

        /// <summary>
        /// Only the non-secure route is asynchronous. The secure branch runs on the caller's
        /// thread, invokes the callback before returning and lets exceptions propagate. It also
        /// sends no Content-Type header built from cType.
        /// </summary>
        public void Send<T>(bool secure, string host, string path, string data, string cType, string httpVerb, string author, CallBackEventHandler<T> callback = null)
        {
            if (host.StartsWith("https://", true, null))
            {
                host = host.Substring("https://".Length);
            }
            else if (host.StartsWith("http://", true, null))
            {
                host = host.Substring("http://".Length);
            }
            host = host.TrimEnd("/".ToCharArray());
            path = path.TrimStart("/".ToCharArray());
            var url = string.Format("{0}://{1}/{2}", secure ? "https" : "http", host, path);
            if (secure)
            {
                using (var client = new OpenSslHttpsClient())
                {
                    client.ConnectTimeoutMs = 8000;
                    client.SslIoTimeoutMs = 12000;

                    var headers = new System.Collections.Generic.Dictionary<string, string>
                {
                    { "User-Agent", "OpenSsl-CSharp-ZKBioTime/1.0" }
                };
                    if (!string.IsNullOrEmpty(author))
                        headers.Add("Authorization", author);

                    var bytes = System.Text.Encoding.UTF8.GetBytes(data);
                    var resp = client.PostData(host, "/" + path, httpVerb, 443, headers, bytes);
                    // ResultI is always 1 here, whatever status the response carried.
                    if (callback != null)
                    { callback(resp.BodyText, new CallBackEventArgs { ResultI = 1, ResultS = resp.BodyText, Url = url, Content = data }); }
                }
            }
            else
            {
                // Routed through the wrapping overload, so Domain is prefixed and the callback
                // runs on a thread-pool thread.
                Send(url, data, cType, httpVerb, author, callback);
            }

        }
    }

    /// <summary>
    /// Plain holder for proxy settings; Port is 8080 unless set.
    /// </summary>
    public class ProxyConfig
    {
        public string Host { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public int Port { get; set; } = 8080;
    }

    /// <summary>
    /// ContentType defaults to application/octet-stream; the secure multipart Send fills in only
    /// FilePath.
    /// </summary>
    public class MultipartFileItem
    {
        public string FieldName { get; set; }
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; } = "application/octet-stream";
    }

    /// <summary>
    /// BodyText decodes BodyBytes as UTF-8 on every read and returns "" when there are no bytes.
    /// Headers uses a case-insensitive comparer, so "content-type" and "Content-Type" are the same
    /// key.
    /// </summary>
    public class HttpResponse
    {
        public int StatusCode { get; set; }
        public byte[] BodyBytes { get; set; }
        public string BodyText
        {
            get
            {
                if (BodyBytes != null)
                    return Encoding.UTF8.GetString(BodyBytes);
                return "";
            }
        }
        public Dictionary<string, string> Headers { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }
}
