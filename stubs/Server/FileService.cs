// Stand-in for the RalreTra WCF server: the file service (RalreTra.WcfServiceClient's IFileService: UploadDefaultFile,
// UploadPredefinedFile), by hand on an HttpListener. The client sends MTOM (basicHttp, Streamed);
// Mono's ServiceHost dies on the MTOM request its own client sends (that client writes the MIME
// headers into the body, not into the HTTP Content-Type), so the multipart request is read here: the
// SOAP part names the file (the FileName header), the binary part is its content. The reply is the
// empty SOAP body of the message contract. The upload carries no token (UploadFileMessage is no
// BaseMessage), so no session is checked.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace RalreTra.StandInServer
{
	static class FileService
	{
		static readonly Encoding Bytes = Encoding.GetEncoding("ISO-8859-1");

		public static void Start(string prefix)
		{
			var listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			new Thread(() =>
			{
				while (true)
				{
					var context = listener.GetContext();
					try
					{
						Upload(context.Request);
						var reply = Encoding.UTF8.GetBytes("--reply\r\nContent-ID: <reply>\r\nContent-Transfer-Encoding: 8bit\r\nContent-Type: application/xop+xml;charset=utf-8;type=\"text/xml\"\r\n\r\n"
							+ "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body/></s:Envelope>\r\n--reply--\r\n");
						context.Response.ContentType = "multipart/related; type=\"application/xop+xml\"; boundary=\"reply\"; start=\"<reply>\"; start-info=\"text/xml\"";
						context.Response.OutputStream.Write(reply, 0, reply.Length);
					}
					catch (Exception e)
					{
						Console.Error.WriteLine(e);
						context.Response.StatusCode = 400;
					}
					context.Response.Close();
				}
			}) { IsBackground = true }.Start();
		}

		static void Upload(HttpListenerRequest request)
		{
			var body = new MemoryStream();
			request.InputStream.CopyTo(body);
			// ISO-8859-1 maps each byte to one char and back, so the binary part survives the split.
			string text = Bytes.GetString(body.ToArray());
			string boundary = Regex.Match(request.ContentType + "\n" + text, "boundary=\"?([^\";\r\n]+)").Groups[1].Value;
			var parts = text.Split(new[] { "--" + boundary }, StringSplitOptions.None);
			string envelope = parts[1];
			string name = Path.GetFileName(Regex.Match(envelope, "<FileName[^>]*>([^<]*)</FileName>").Groups[1].Value);
			string content = parts[2].Substring(parts[2].IndexOf("\r\n\r\n") + 4);
			content = content.Substring(0, content.Length - 2);
			bool predefined = (request.Headers["SOAPAction"] ?? envelope).Contains("UploadPredefinedFile");
			lock (Store.Current.Lock)
				(predefined ? Store.Current.PredefinedFiles : Store.Current.DefaultFiles)[name] = Bytes.GetBytes(content);
		}
	}
}
