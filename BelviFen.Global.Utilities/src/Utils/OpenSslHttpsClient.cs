/*
 * Sends HTTP/1.1 requests over TLS by loading OpenSSL 3 DLLs at runtime and driving them on a
 * TcpClient socket, optionally through an HTTP CONNECT proxy. The static constructor picks DLL
 * names by process bitness and checks that they exist. The first request loads the libraries and
 * binds their exports into static delegate fields shared by all instances. Get, PostForm, PostJson
 * and PostMultipart build a body and headers and hand them to PostData, which writes the request
 * text. ExecuteRequest then replaces the previous connection, handshakes, writes, reads until the
 * stream ends and parses the reply. Each instance holds at most one socket, SSL object and
 * context, released by the next request or Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace Utils
{
    /// <summary>
    /// Utilize OpenSSL 3.x + Socket ，support：
    /// 1. HTTPS custom CA certificate
    /// 2. Without CA certificate disable verification
    /// 3. GET/POST Form/Json/Multipart
    /// 4. Support proxy server
    /// 5. .NET 4.0 compatible
    /// </summary>
    public class OpenSslHttpsClient : IDisposable
    {
        #region Need to adapt different OpenSSL version, difference should exchange this part

        /// <summary>
        /// These delegate signatures mirror the OpenSSL C exports and are bound by InitOpenSslLib
        /// from GetProcAddress pointers. Cdecl matches how OpenSSL exports its functions.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr Del_ERR_error_string(ulong errCode, IntPtr buf);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr Del_ERR_error_string_n(ulong err, byte[] buf, uint len);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate ulong Del_ERR_get_error();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Del_OPENSSL_init_ssl(ulong opts, IntPtr settings);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void Del_SSL_CTX_free(IntPtr ctx);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Del_SSL_CTX_load_verify_locations(IntPtr ctx, [MarshalAs(UnmanagedType.LPStr)] string file, [MarshalAs(UnmanagedType.LPStr)] string path);
        /// <summary>
        /// SizeParamIndex = 2 points the marshaller at dataLen, the zero-based third parameter, as
        /// the array length.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Del_SSL_CTX_load_verify_mem(IntPtr ctx, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 2)] byte[] pemData, int dataLen);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr Del_SSL_CTX_new(IntPtr method);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Del_SSL_CTX_set_min_proto_version(IntPtr ctx, int ver);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate ulong Del_SSL_CTX_set_options(IntPtr ctx, ulong opts);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void Del_SSL_CTX_set_verify(IntPtr ctx, int mode, IntPtr callback);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Del_SSL_connect(IntPtr ssl);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void Del_SSL_free(IntPtr ssl);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Del_SSL_get_error(IntPtr ssl, int retCode);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr Del_SSL_new(IntPtr ctx);
        /// <summary>
        /// [Out] makes the marshaller copy the bytes SSL_read wrote back into the managed buffer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Del_SSL_read(IntPtr ssl, [Out] byte[] buffer, int len);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Del_SSL_set_fd(IntPtr ssl, int sockFd);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void Del_SSL_set_tlsext_host_name(IntPtr ssl, [MarshalAs(UnmanagedType.LPStr)] string host);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Del_SSL_write(IntPtr ssl, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 2)] byte[] buffer, int len);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr Del_TLS_client_method();

        #endregion

        #region Import system API

        /// <summary>
        /// The exports are bound through the Windows loader rather than DllImport so the DLL file
        /// name can be chosen at runtime.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr LoadLibrary(string dllPath);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string funcName);

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr hModule);

        #endregion

        #region Global fields

        /// <summary>
        /// Set once by the static constructor. The handles and delegates below are static, so they
        /// are shared by every instance in the process.
        /// </summary>
        private static readonly string _sslDllName;
        private static readonly string _cryptoDllName;
        /// <summary>
        /// A non-zero _hSslLib is the marker that InitOpenSslLib checks to skip reloading.
        /// </summary>
        private static IntPtr _hSslLib = IntPtr.Zero;
        private static IntPtr _hCryptoLib = IntPtr.Zero;

        private static Del_SSL_CTX_set_min_proto_version SSL_CTX_set_min_proto_version;
        private static Del_ERR_error_string_n ERR_error_string_n;
        private static Del_SSL_CTX_set_options SSL_CTX_set_options;
        private static Del_ERR_error_string ERR_error_string;
        private static Del_OPENSSL_init_ssl OPENSSL_init_ssl;
        private static Del_TLS_client_method TLS_client_method;
        private static Del_SSL_CTX_new SSL_CTX_new;
        private static Del_SSL_CTX_load_verify_locations SSL_CTX_load_verify_locations;
        private static Del_SSL_CTX_load_verify_mem SSL_CTX_load_verify_mem;
        private static Del_SSL_CTX_set_verify SSL_CTX_set_verify;
        private static Del_SSL_new SSL_new;
        private static Del_SSL_set_fd SSL_set_fd;
        private static Del_SSL_set_tlsext_host_name SSL_set_tlsext_host_name;
        private static Del_SSL_connect SSL_connect;
        private static Del_SSL_write SSL_write;
        private static Del_SSL_read SSL_read;
        private static Del_SSL_get_error SSL_get_error;
        private static Del_SSL_free SSL_free;
        private static Del_SSL_CTX_free SSL_CTX_free;
        private static Del_ERR_get_error ERR_get_error;

        /// <summary>
        /// These are the TLS protocol version numbers that SSL_CTX_set_min_proto_version takes.
        /// </summary>
        private const int TLS1_2_VERSION = 0x0303;
        private const int TLS1_3_VERSION = 0x0304;
        private const int SSL_VERIFY_NONE = 0x00;
        private const int SSL_VERIFY_PEER = 0x01;
        /// <summary>
        /// SSL_get_error codes that mean the call should be retried, used by the read loop.
        /// </summary>
        private const int SSL_ERROR_WANT_READ = 2;
        private const int SSL_ERROR_WANT_WRITE = 3;
        private const int DefaultBufferSize = 4096;
        /// <summary>
        /// Flags passed to OPENSSL_init_ssl so that error codes resolve to readable text in
        /// GetOpenSslErrorText.
        /// </summary>
        private const ulong OPENSSL_INIT_LOAD_SSL_STRINGS = 0x00000002UL;
        private const ulong OPENSSL_INIT_LOAD_CRYPTO_STRINGS = 0x00000001UL;

        /// <summary>
        /// Option bits that disable the old protocols, used only when SSL_CTX_set_min_proto_version
        /// could not be resolved.
        /// </summary>
        private const ulong SSL_OP_NO_SSLv3 = 0x02000000UL;
        private const ulong SSL_OP_NO_TLSv1 = 0x04000000UL;
        private const ulong SSL_OP_NO_TLSv1_1 = 0x08000000UL;
        #endregion

        #region Connection parameters
        /// <summary>
        /// TCP connection timeout (milliseconds), default 10s
        /// </summary>
        public int ConnectTimeoutMs { get; set; } = 10000;
        /// <summary>
        /// SSL Handshake/Read/Write timeout (milliseconds), default 15s
        /// </summary>
        public int SslIoTimeoutMs { get; set; } = 15000;
        /// <summary>
        /// Proxy
        /// </summary>
        public ProxyConfig Proxy { get; set; }
        #endregion

        #region CA certificate config
        /// <summary>
        /// CA certificate file path, if file existing and content valid then enable default validation
        /// </summary>
        public string CaCertFilePath { get; set; }
        /// <summary>
        /// PEM-encoded CA certificates. This property or CaCertFilePath being non-empty switches
        /// the context to peer verification, and it is loaded only if SSL_CTX_load_verify_mem was
        /// resolved.
        /// </summary>
        public byte[] CaCertMemoryPem { get; set; }
        #endregion

        #region Instance internal fields
        /// <summary>
        /// Per-connection state, replaced at the start of each ExecuteRequest and released in
        /// Dispose.
        /// </summary>
        private TcpClient _tcpClient;
        private IntPtr _sslCtx = IntPtr.Zero;
        private IntPtr _ssl = IntPtr.Zero;
        private bool _disposed = false;
        #endregion

        // static constructor
        static OpenSslHttpsClient()
        {
            if (Environment.Is64BitProcess)
            {
                _sslDllName = "libssl-3-x64.dll";
                _cryptoDllName = "libcrypto-3-x64.dll";
            }
            else
            {
                _sslDllName = "libssl-3.dll";
                _cryptoDllName = "libcrypto-3.dll";
            }

            // Relative names are checked against the current working directory. Throwing here
            // fails the type initializer, so every later use of the class throws
            // TypeInitializationException.
            if (!File.Exists(_sslDllName) || !File.Exists(_cryptoDllName))
            {
                throw new FileNotFoundException("OpenSSL were lost, please put " + _sslDllName + "、" + _cryptoDllName + " under running space");
            }
        }

        /// <summary>
        /// Init OpenSSL(OpenSSL 3.x must call OPENSSL_init_ssl)
        /// </summary>
        private void InitOpenSslLib()
        {
            if (_hSslLib != IntPtr.Zero)
                return;

            _hSslLib = LoadLibrary(_sslDllName);
            _hCryptoLib = LoadLibrary(_cryptoDllName);

            if (_hSslLib == IntPtr.Zero || _hCryptoLib == IntPtr.Zero)
                throw new FileNotFoundException("Load OpenSSL library:" + _sslDllName + " / " + _cryptoDllName);

            OPENSSL_init_ssl = GetFunc<Del_OPENSSL_init_ssl>(_hSslLib, "OPENSSL_init_ssl");
            TLS_client_method = GetFunc<Del_TLS_client_method>(_hSslLib, "TLS_client_method");
            SSL_CTX_new = GetFunc<Del_SSL_CTX_new>(_hSslLib, "SSL_CTX_new");
            // Optional exports are wrapped because GetFunc throws when a symbol is absent. A null
            // delegate then selects a fallback path in CreateSslContext, GetOpenSslErrorText or
            // ExecuteRequest.
            try
            {
                SSL_CTX_set_min_proto_version = GetFunc<Del_SSL_CTX_set_min_proto_version>(_hSslLib, "SSL_CTX_set_min_proto_version");
            }
            catch (Exception)
            {
                SSL_CTX_set_min_proto_version = null;
            }
            SSL_CTX_set_options = GetFunc<Del_SSL_CTX_set_options>(_hSslLib, "SSL_CTX_set_options");
            SSL_CTX_load_verify_locations = GetFunc<Del_SSL_CTX_load_verify_locations>(_hSslLib, "SSL_CTX_load_verify_locations");
            try
            {
                SSL_CTX_load_verify_mem = GetFunc<Del_SSL_CTX_load_verify_mem>(_hSslLib, "SSL_CTX_load_verify_mem");
            }
            catch
            { SSL_CTX_load_verify_mem = null; }
            SSL_CTX_set_verify = GetFunc<Del_SSL_CTX_set_verify>(_hSslLib, "SSL_CTX_set_verify");
            SSL_new = GetFunc<Del_SSL_new>(_hSslLib, "SSL_new");
            SSL_set_fd = GetFunc<Del_SSL_set_fd>(_hSslLib, "SSL_set_fd");
            try
            {
                SSL_set_tlsext_host_name = GetFunc<Del_SSL_set_tlsext_host_name>(_hSslLib, "SSL_set_tlsext_host_name");
            }
            catch { SSL_set_tlsext_host_name = null; }
            SSL_connect = GetFunc<Del_SSL_connect>(_hSslLib, "SSL_connect");
            SSL_write = GetFunc<Del_SSL_write>(_hSslLib, "SSL_write");
            SSL_read = GetFunc<Del_SSL_read>(_hSslLib, "SSL_read");
            SSL_get_error = GetFunc<Del_SSL_get_error>(_hSslLib, "SSL_get_error");
            SSL_free = GetFunc<Del_SSL_free>(_hSslLib, "SSL_free");
            SSL_CTX_free = GetFunc<Del_SSL_CTX_free>(_hSslLib, "SSL_CTX_free");
            // The error-queue functions are resolved from libcrypto, while ERR_error_string is
            // looked up in libssl and falls back to ERR_error_string_n from libcrypto.
            ERR_get_error = GetFunc<Del_ERR_get_error>(_hCryptoLib, "ERR_get_error");

            try
            {
                ERR_error_string = GetFunc<Del_ERR_error_string>(_hSslLib, "ERR_error_string");
            }
            catch { ERR_error_string = null; }
            try
            {
                ERR_error_string_n = GetFunc<Del_ERR_error_string_n>(_hCryptoLib, "ERR_error_string_n");
            }
            catch { ERR_error_string_n = null; }

            ulong initOpts = OPENSSL_INIT_LOAD_SSL_STRINGS | OPENSSL_INIT_LOAD_CRYPTO_STRINGS;
            // OPENSSL_init_ssl returns 1 on success; anything else aborts the first request.
            if (OPENSSL_init_ssl(initOpts, IntPtr.Zero) != 1)
            {
                throw new Exception("OpenSSL 3.x initialize failed");
            }
        }

        /// <summary>
        /// Throws instead of returning null for a missing export, which is what the optional-symbol
        /// try blocks rely on.
        /// </summary>
        private T GetFunc<T>(IntPtr libHandle, string funcName) where T : class
        {
            IntPtr funcPtr = GetProcAddress(libHandle, funcName);
            if (funcPtr == IntPtr.Zero)
            {
                throw new Exception("OpenSSL method not found:" + funcName);
            }
            Type delegateType = typeof(T);
            return Marshal.GetDelegateForFunctionPointer(funcPtr, delegateType) as T;
        }

        /// <summary>
        /// create SSL 上下文（核心：设置CA验证）
        /// </summary>
        private IntPtr CreateSslContext(string host)
        {
            // TLS_client_method negotiates any supported version; the next step raises the floor
            // to TLS 1.2.
            IntPtr method = TLS_client_method();
            IntPtr ctx = SSL_CTX_new(method);
            if (ctx == IntPtr.Zero)
                throw new Exception("Create SSL context failed");

            if (SSL_CTX_set_min_proto_version != null)
            {
                SSL_CTX_set_min_proto_version(ctx, TLS1_2_VERSION);
            }
            else
            {
                ulong sslOpStrongCipher = SSL_OP_NO_SSLv3 | SSL_OP_NO_TLSv1 | SSL_OP_NO_TLSv1_1;
                SSL_CTX_set_options(ctx, sslOpStrongCipher);
            }

            // 核心逻辑：
            // 1. 有CA证书 → 开启严格验证（VERIFY_PEER）
            // 2. 无CA证书 → 关闭验证（VERIFY_NONE）
            if (string.IsNullOrEmpty(CaCertFilePath) && (CaCertMemoryPem == null || CaCertMemoryPem.Length == 0))
            {
                // no CA, no verify
                SSL_CTX_set_verify(ctx, SSL_VERIFY_NONE, IntPtr.Zero);
            }
            else
            {
                // enable verify
                SSL_CTX_set_verify(ctx, SSL_VERIFY_PEER, IntPtr.Zero);

                // A path that is set but missing on disk loads nothing and raises no error, while
                // verification stays on.
                if (!string.IsNullOrEmpty(CaCertFilePath) && File.Exists(CaCertFilePath))
                {
                    // load CA files（path format like /path/to/ca-bundle.crt）
                    if (SSL_CTX_load_verify_locations(ctx, CaCertFilePath, null) != 1)
                    {
                        throw new Exception("CA files loaded failed, please check CA files");
                    }
                }

                // When the export is unavailable the memory PEM is ignored, and verification set
                // above still applies.
                if ((CaCertMemoryPem != null && CaCertMemoryPem.Length > 0)
                    && SSL_CTX_load_verify_mem != null)
                {
                    if (SSL_CTX_load_verify_mem(ctx, CaCertMemoryPem, CaCertMemoryPem.Length) <= 0)
                    {
                        throw new Exception("Load CA from memory failed:" + GetOpenSslError());
                    }
                }
            }

            // The caller owns the context; ExecuteRequest stores it in _sslCtx so it is freed
            // later.
            return ctx;
        }

        /// <summary>
        /// Get detail of OpenSSL（only take from lower level）
        /// </summary>
        private string GetOpenSslErrorText(ulong errCode)
        {
            // Zero means the error queue was empty, so there is no text.
            if (errCode == 0)
                return string.Empty;

            byte[] buf = new byte[256];

            if (ERR_error_string != null)
            {
                // With a null buffer, ERR_error_string writes into a static internal buffer, so
                // the text is copied out at once.
                IntPtr p = ERR_error_string(errCode, IntPtr.Zero);
                string str = Marshal.PtrToStringAnsi(p);
                return str;
            }
            else if (ERR_error_string_n != null)
            {
                // Writes NUL-terminated text into the 256-byte buffer. The scan for the first zero
                // trims it, and the whole buffer is used if none is found.
                ERR_error_string_n(errCode, buf, (uint)buf.Length);
                int end = Array.IndexOf(buf, (byte)0);
                if (end < 0)
                    end = buf.Length;

                return Encoding.ASCII.GetString(buf, 0, end);
            }

            return "Without detail error API, cannot analyze OpenSSL error";
        }
        private string GetOpenSslError()
        {
            // ERR_get_error pops the earliest entry from the calling thread's queue, so only that
            // one error is reported.
            ulong errCode = ERR_get_error();
            return GetOpenSslErrorText(errCode);
        }

        /// <summary>
        /// Reconstruct TCP connection（support proxy）
        /// </summary>
        private TcpClient ConnectTcp(string targetHost, int targetPort)
        {
            TcpClient client = new TcpClient();
            // These set the socket's own receive and send timeouts. They also apply to the proxy
            // exchange and to OpenSSL's reads and writes on the same socket.
            client.ReceiveTimeout = SslIoTimeoutMs;
            client.SendTimeout = SslIoTimeoutMs;

            // The proxy is used only when its Host is non-empty. This branch connects with a
            // blocking Connect, so ConnectTimeoutMs applies only to the direct branch.
            if (Proxy != null && !string.IsNullOrEmpty(Proxy.Host))
            {
                client.Connect(Proxy.Host, Proxy.Port);
                // HTTP Connect Proxy Server
                string connectReq = string.Format(
                    "CONNECT {0}:{1} HTTP/1.1\r\nHost:{2}\r\n",
                    targetHost, targetPort, targetHost);

                if (!string.IsNullOrEmpty(Proxy.User))
                {
                    // Basic credentials are "user:password" in UTF-8, then Base64; for example,
                    // user "a" and password "b" give "a:b", which becomes "YTpi".
                    string auth = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{Proxy.User}:{Proxy.Password}"));
                    connectReq += "Proxy-Authorization: Basic " + auth + "\r\n";
                }
                // The blank line ends the CONNECT header block.
                connectReq += "\r\n";

                byte[] connectBytes = Encoding.ASCII.GetBytes(connectReq);
                client.Client.Send(connectBytes);

                byte[] buf = new byte[DefaultBufferSize];
                // The proxy reply is taken from one Receive call. The tunnel is accepted only if
                // the reply starts with a 200 status line; a "HTTP/1.1 407 ..." reply closes the
                // client and throws with the reply text.
                int len = client.Client.Receive(buf);
                string resp = Encoding.ASCII.GetString(buf, 0, len);
                if (!resp.StartsWith("HTTP/1.1 200") && !resp.StartsWith("HTTP/1.0 200"))
                {
                    client.Close();
                    throw new Exception("Proxy created failed:" + resp);
                }
            }
            else
            {
                // direct connect TCP
                // BeginConnect 异步连接 + 同步等待连接超时
                IAsyncResult asyncResult = client.BeginConnect(targetHost, targetPort, null, null);
                // WaitOne returns false if the connect has not finished within ConnectTimeoutMs,
                // and the client is then closed.
                bool connectSuccess = asyncResult.AsyncWaitHandle.WaitOne(ConnectTimeoutMs);

                if (!connectSuccess)
                {
                    client.Close();
                    throw new TimeoutException($"TCP connect timeout {ConnectTimeoutMs}ms");
                }

                // EndConnect rethrows any connect error, such as a refused connection.
                client.EndConnect(asyncResult);
            }
            return client;
        }

        /// <summary>
        /// Build HTTP header
        /// </summary>
        private string BuildRequestHeader(Dictionary<string, string> headers)
        {
            StringBuilder sb = new StringBuilder();
            if (headers != null)
            {
                foreach (var kv in headers)
                {
                    // AppendLine ends each "Key: Value" line with Environment.NewLine, which is
                    // "\r\n" on Windows, as HTTP requires.
                    sb.AppendLine(kv.Key + ": " + kv.Value);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Parse HTTP response
        /// </summary>
        private HttpResponse ParseHttpResponse(byte[] rawResponse)
        {
            HttpResponse resp = new HttpResponse();
            int headerEnd = IndexOfHeaderEnd(rawResponse);
            // Only the header section is decoded as text. If no blank line is found, the whole
            // response is treated as headers and the body is empty.
            string raw = Encoding.UTF8.GetString(rawResponse, 0, headerEnd < 0 ? rawResponse.Length : headerEnd);
            string[] headerBody = raw.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.None);
            // headers
            string[] headers = headerBody[0].Split(new string[] { "\r\n" }, StringSplitOptions.None);
            // HTTP state line
            string[] statusLine = headers[0].Split(' ');
            // The status code is the second space-separated token; for example, "HTTP/1.1 404 Not
            // Found" gives 404. An empty or malformed response makes this line throw.
            resp.StatusCode = int.Parse(statusLine[1]);
            // Http header
            for (int i = 1; i < headers.Length; i++)
            {
                string line = headers[i];
                if (string.IsNullOrWhiteSpace(line)) continue;
                int idx = line.IndexOf(':');
                string key = line.Substring(0, idx).Trim();
                string val = line.Substring(idx + 1).Trim();
                if (!resp.Headers.ContainsKey(key))
                    resp.Headers.Add(key, val);
            }
            // Http body
            if (headerEnd >= 0)
            {
                // The body starts 4 bytes after headerEnd, skipping the CRLFCRLF.
                byte[] body = new byte[rawResponse.Length - headerEnd - 4];
                Array.Copy(rawResponse, headerEnd + 4, body, 0, body.Length);
                bool chunked = false;
                // Any Transfer-Encoding value containing "chunked", matched case-insensitively,
                // triggers decoding. Otherwise the bytes up to the close of the connection are the
                // body, and Content-Length is not consulted.
                foreach (var kv in resp.Headers)
                    if (string.Equals(kv.Key, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase)
                        && Convert.ToString(kv.Value).IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
                        chunked = true;
                resp.BodyBytes = chunked ? DecodeChunked(body) : body;
            }
            else
                resp.BodyBytes = new byte[0];
            return resp;
        }

        /// <summary>
        /// Returns the offset of the first CRLFCRLF, or -1 if there is none; for example, "HTTP/1.1
        /// 200 OK\r\n\r\nhi" gives 15.
        /// </summary>
        private static int IndexOfHeaderEnd(byte[] data)
        {
            for (int i = 0; i + 3 < data.Length; i++)
                if (data[i] == 13 && data[i + 1] == 10 && data[i + 2] == 13 && data[i + 3] == 10)
                    return i;
            return -1;
        }

        /// <summary>
        /// Each chunk is a hex size line (extensions after ';' dropped), CRLF, data, CRLF. For
        /// example, "5\r\nhello\r\n0\r\n\r\n" gives "hello": size 5 is read, pos moves to 3, five
        /// bytes are copied, pos becomes 10, and size 0 stops. Trailers are ignored.
        /// </summary>
        private static byte[] DecodeChunked(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            int pos = 0;
            while (pos < data.Length)
            {
                int lineEnd = pos;
                while (lineEnd + 1 < data.Length && !(data[lineEnd] == 13 && data[lineEnd + 1] == 10))
                    lineEnd++;
                // Stops when no CRLF remains, dropping any stray tail bytes.
                if (lineEnd + 1 >= data.Length)
                    break;
                string sizeLine = Encoding.ASCII.GetString(data, pos, lineEnd - pos);
                int semi = sizeLine.IndexOf(';');
                if (semi >= 0)
                    sizeLine = sizeLine.Substring(0, semi);
                // A size line that is not hex makes Convert.ToInt32 throw FormatException.
                int size = Convert.ToInt32(sizeLine.Trim(), 16);
                if (size <= 0)
                    break;
                pos = lineEnd + 2;
                // The clamp writes a truncated final chunk as far as the data goes, instead of
                // reading past the end.
                int count = Math.Min(size, data.Length - pos);
                ms.Write(data, pos, count);
                pos += count + 2;
            }
            return ms.ToArray();
        }

        /// <summary>
        /// upload formdata and file
        /// </summary>
        private byte[] BuildMultipartBody(List<MultipartFileItem> files, Dictionary<string, string> formKv, out string boundary)
        {
            // A fresh GUID in "N" format (32 hex digits) per call makes a boundary that is
            // unlikely to appear in the content.
            boundary = $"----OpenSslClientBoundary_{Guid.NewGuid():N}";
            MemoryStream ms = new MemoryStream();
            byte[] newLineBytes = Encoding.ASCII.GetBytes("\r\n");

            // forward key-value
            if (formKv != null)
            {
                foreach (var kv in formKv)
                {
                    // Names and values are written verbatim as UTF-8, without escaping.
                    string partHead = $"--{boundary}\r\nContent-Disposition: form-data; name=\"{kv.Key}\"\r\n\r\n{kv.Value}\r\n";
                    byte[] partHeadBytes = Encoding.UTF8.GetBytes(partHead);
                    ms.Write(partHeadBytes, 0, partHeadBytes.Length);
                }
            }

            // binary files 
            if (files != null)
            {
                foreach (var fi in files)
                {
                    // Missing files are skipped without error.
                    if (!File.Exists(fi.FilePath))
                        continue;

                    string fileName = string.IsNullOrEmpty(fi.FileName) ? Path.GetFileName(fi.FilePath) : fi.FileName;
                    string partHead = $"--{boundary}\r\nContent-Disposition: form-data; name=\"{fi.FieldName}\"; filename=\"{fileName}\"\r\nContent-Type: {fi.ContentType}\r\n\r\n";
                    byte[] partHeadBytes = Encoding.UTF8.GetBytes(partHead);
                    ms.Write(partHeadBytes, 0, partHeadBytes.Length);

                    byte[] fileBytes = File.ReadAllBytes(fi.FilePath);
                    ms.Write(fileBytes, 0, fileBytes.Length);
                    // The CRLF after the file bytes closes the part before the next boundary or
                    // the final delimiter.
                    ms.Write(newLineBytes, 0, newLineBytes.Length);
                }
            }

            // finished
            string end = $"--{boundary}--\r\n";
            // Using end.Length as the byte count works because the closing delimiter is all ASCII,
            // so its character and UTF-8 byte counts match.
            ms.Write(Encoding.UTF8.GetBytes(end), 0, end.Length);
            return ms.ToArray();
        }

        /// <summary>
        /// SSL request
        /// </summary>
        private HttpResponse ExecuteRequest(string host, int port, string httpRawReq, byte[] body)
        {
            // The order is load, release the previous connection, connect, build the context,
            // create the SSL object, bind the socket, set SNI, handshake, write, read, parse.
            InitOpenSslLib();

            // The SSL object is freed before the context it was created from, and the socket is
            // closed last. This lets one instance run several requests in turn.
            if (_ssl != IntPtr.Zero) { SSL_free(_ssl); _ssl = IntPtr.Zero; }
            if (_sslCtx != IntPtr.Zero) { SSL_CTX_free(_sslCtx); _sslCtx = IntPtr.Zero; }
            if (_tcpClient != null) { _tcpClient.Close(); _tcpClient = null; }

            // create TCP（support proxy）
            _tcpClient = ConnectTcp(host, port);
            // OpenSSL reads and writes the raw socket handle directly, bypassing TcpClient's
            // streams.
            IntPtr tcpSocket = _tcpClient.Client.Handle;

            // create SSL 上下文（带CA配置）
            _sslCtx = CreateSslContext(host);
            _ssl = SSL_new(_sslCtx);
            int socketFd = tcpSocket.ToInt32();
            SSL_set_fd(_ssl, socketFd);  // OpenSSL 3.x 用 Int32 类型fd

            // SNI 设置（关键：HTTPS必备）
            if (!string.IsNullOrEmpty(host) && SSL_set_tlsext_host_name != null)
                SSL_set_tlsext_host_name(_ssl, host);
            else if(SSL_set_tlsext_host_name == null)
            {
                // A missing SNI export only prints a warning. An empty host with the export
                // present sends no SNI.
                Console.WriteLine("Warning: current OpenSSL cannot support SNI, part of HTTPS websites cannot connect");
            }

            // SSL 握手（带验证）
            if (SSL_connect(_ssl) <= 0)
            {
                // A failed handshake reports the first queued OpenSSL error, such as a certificate
                // check failing under VERIFY_PEER.
                throw new Exception("SSL connect failed:" + GetOpenSslError());
            }

            // send request
            byte[] reqBytes = Encoding.UTF8.GetBytes(httpRawReq);
            // The header text and body are joined into one buffer so they go out in a single
            // SSL_write.
            if (body != null)
            {
                byte[] full = new byte[reqBytes.Length + body.Length];
                Buffer.BlockCopy(reqBytes, 0, full, 0, reqBytes.Length);
                Buffer.BlockCopy(body, 0, full, reqBytes.Length, body.Length);
                reqBytes = full;
            }
            if (SSL_write(_ssl, reqBytes, reqBytes.Length) <= 0)
                throw new Exception("SSL request sent failed:" + GetOpenSslError());

            // read data
            MemoryStream ms = new MemoryStream();
            byte[] buffer = new byte[DefaultBufferSize];
            // Reading continues until SSL_read fails with something other than WANT_READ or
            // WANT_WRITE, such as the peer closing or a socket timeout. That failure is not
            // raised, and whatever was collected is parsed. "Connection: close" in the request is
            // what makes the server's close mark the end of the reply.
            while (true)
            {
                int readLen = SSL_read(_ssl, buffer, buffer.Length);
                if (readLen <= 0)
                {
                    int sslErr = SSL_get_error(_ssl, readLen);
                    if (sslErr == SSL_ERROR_WANT_READ || sslErr == SSL_ERROR_WANT_WRITE)
                        continue;
                    break;
                }
                ms.Write(buffer, 0, readLen);
            }

            // parse http
            byte[] rawResp = ms.ToArray();
            // An empty response reaches ParseHttpResponse and makes its status-line parse throw.
            return ParseHttpResponse(rawResp);
        }

        // =========================================================
        //  API
        // =========================================================

        /// <summary>
        /// Generic request
        /// </summary>
        public HttpResponse PostData(
            string host,
            string path,
            string httpVerb,
            int port = 443,
            Dictionary<string, string> headers = null,
            byte[] data = null)
        {
            // Builds the request for every verb, not only POST.
            StringBuilder sb = new StringBuilder();
            // The path is sent as given, so it must start with "/" and already be percent-encoded.
            sb.AppendLine(httpVerb + " " + path + " HTTP/1.1");
            sb.AppendLine("Host: " + host);
            if (headers != null)
                sb.Append(BuildRequestHeader(headers));
            // Content-Length is sent only when there is a body, so GET sends none and an empty
            // array gives "Content-Length: 0".
            if(data != null)
                sb.AppendLine ($"Content-Length: {(data == null ? 0 : data.Length)}");
            // This makes the server close after replying, which ExecuteRequest's read loop relies
            // on to find the end.
            sb.AppendLine("Connection: close");
            // The blank line ends the headers; ExecuteRequest appends the body after it.
            sb.AppendLine();
            return ExecuteRequest(host, port, sb.ToString(), data);
        }

        /// <summary>
        /// GET
        /// </summary>
        public HttpResponse Get(string host, string path, Dictionary<string, string> headers = null, int port = 443)
        {
            return PostData(host, path, "GET", port, headers);
        }

        /// <summary>
        /// POST Form
        /// </summary>
        public HttpResponse PostForm(string host, string path, Dictionary<string, string> formData,
            Dictionary<string, string> headers = null, int port = 443)
        {
            // A dictionary passed by the caller is modified in place, and any Content-Type it held
            // is overwritten.
            headers = headers ?? new Dictionary<string, string>();
            headers["Content-Type"] = "application/x-www-form-urlencoded";

            StringBuilder sb = new StringBuilder();
            // formData must be non-null. Keys and values are percent-encoded and joined with '&';
            // for example, {a:"1 2", b:"x&y"} gives "a=1%202&b=x%26y". A null value throws.
            foreach (var kv in formData)
            {
                if (sb.Length > 0) sb.Append("&");
                sb.Append(Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value));
            }

            byte[] body = Encoding.UTF8.GetBytes(sb.ToString());
            return PostData(host, path, "POST", port, headers, body);
        }

        /// <summary>
        /// JSON
        /// </summary>
        public HttpResponse PostJson(string host, string path, string jsonBody,
            Dictionary<string, string> headers = null, int port = 443)
        {
            headers = headers ?? new Dictionary<string, string>();
            headers["Content-Type"] = "application/json;charset=utf-8";

            // A null jsonBody makes GetBytes throw ArgumentNullException.
            byte[] body = Encoding.UTF8.GetBytes(jsonBody);
            return PostData(host, path, "POST", port, headers, body);
        }

        /// <summary>
        /// Binary Formdata + Kv parameter
        /// </summary>
        public HttpResponse PostMultipart(string host, string path, List<MultipartFileItem> uploadFiles,
            Dictionary<string, string> formKv, Dictionary<string, string> headers = null, int port = 443)
        {
            headers = headers ?? new Dictionary<string, string>();
            byte[] multipartBody;
            string boundary;

            // The body is built first because the boundary it picks has to appear in the
            // Content-Type header.
            multipartBody = BuildMultipartBody(uploadFiles, formKv, out boundary);
            headers["Content-Type"] = "multipart/form-data; boundary=" + boundary;

            return PostData(host, path, "POST", port, headers, multipartBody);
        }

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing after the first.
            if (_disposed) return;

            // The disposing flag is not consulted, so the finalizer path releases the same SSL,
            // context and socket in the same order.
            if (_ssl != IntPtr.Zero)
            {
                SSL_free(_ssl);
                _ssl = IntPtr.Zero;
            }
            if (_sslCtx != IntPtr.Zero)
            {
                SSL_CTX_free(_sslCtx);
                _sslCtx = IntPtr.Zero;
            }
            if (_tcpClient != null)
            {
                _tcpClient.Close();
                ((IDisposable)_tcpClient).Dispose();
                _tcpClient = null;
            }

            _disposed = true;
        }

        /// <summary>
        /// Releases the native SSL handles when Dispose was never called.
        /// </summary>
        ~OpenSslHttpsClient()
        {
            Dispose(false);
        }
        #endregion
    }
}
