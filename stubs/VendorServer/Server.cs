// Stand-in for the vendor's web servers, which can't be reached from here: one plain HTTP server on
// 127.0.0.1 for the editor's online services, written from the editor's calls. The editor's address
// settings send http://HOST/PATH to http://127.0.0.1:PORT/HOST/PATH; the last part of the path names the
// service:
//   tools.asmx           the sign-in and wiki web service (SOAP 1.1, document/literal): Login, WikiGetArticles,
//                        WikiGetArticleTitles, WikiGetArticleInfo3, WikiGetArticleText, WikiSetArticle3, WikiUpload
//   wiki.aspx            a wiki article as a page (?id=GUID or ?n=TITLE); files/NAME a file uploaded to the wiki
//   version.aspx         the update check: the newest version it has been told of (?version= tells it the caller's)
//   library, library.aspx, gallery.aspx   the library page, a link per file it holds
//   getresource.aspx     a library file (?file=NAME); upload.aspx takes one (a form upload)
//   newsletter.aspx      takes a subscription (email, name)
//   troubleshooter.aspx  takes a bug report (info, notes)
// It keeps what it is sent in its data folder (wiki.xml, wikifiles/, library/, reports/, newsletter.txt,
// version.txt) and answers from that. Sign-in accepts whatever it is given; the wiki takes changes only
// from a sign-in it handed out.

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;

namespace VendorServer
{
	public class Server
	{
		public const string LibraryHost = "www.library-site.example";
		const string SoapNamespace = "http://tempuri.org/";
		const string SoapEnvelope = "http://schemas.xmlsoap.org/soap/envelope/";

		readonly HttpListener listener = new HttpListener();
		readonly string folder;
		readonly Dictionary<Guid, string> signins = new Dictionary<Guid, string>();
		readonly object sync = new object();

		public Server(int port, string folder)
		{
			Address = "http://127.0.0.1:" + port + "/";
			this.folder = folder;
			Directory.CreateDirectory(folder);
			listener.Prefixes.Add(Address);
		}

		public string Address { get; private set; }

		public void Start()
		{
			listener.Start();
			listener.BeginGetContext(OnRequest, null);
		}

		public void Stop()
		{
			listener.Close();
		}

		void OnRequest(IAsyncResult ar)
		{
			HttpListenerContext ctx;
			try
			{
				ctx = listener.EndGetContext(ar);
				listener.BeginGetContext(OnRequest, null);
			}
			catch (Exception)
			{
				return; // stopped
			}
			try
			{
				lock (sync)
					Handle(ctx);
			}
			catch (Exception e)
			{
				Answer(ctx, 500, "text/plain", e.Message);
			}
		}

		void Handle(HttpListenerContext ctx)
		{
			HttpListenerRequest req = ctx.Request;
			string[] parts = req.Url.AbsolutePath.Trim('/').Split('/');
			string page = parts[parts.Length - 1].ToLowerInvariant();
			NameValueCollection query = req.QueryString;
			NameValueCollection form = new NameValueCollection();
			if (req.HttpMethod == "POST" && (req.ContentType ?? "").StartsWith("application/x-www-form-urlencoded"))
				form = HttpUtility.ParseQueryString(new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd());

			if (parts.Length == 3 && parts[1] == "files")
			{
				AnswerFile(ctx, Path.Combine(folder, "wikifiles"), parts[2]);
				return;
			}
			switch (page)
			{
				case "tools.asmx":
					Soap(ctx);
					return;
				case "wiki.aspx":
					WikiPage(ctx, query);
					return;
				case "version.aspx":
					CheckVersion(ctx, query["version"]);
					return;
				case "library":
				case "library.aspx":
				case "gallery.aspx":
					LibraryPage(ctx);
					return;
				case "getresource.aspx":
					AnswerFile(ctx, Path.Combine(folder, "library"), query["file"] ?? "");
					return;
				case "upload.aspx":
					Upload(ctx);
					return;
				case "newsletter.aspx":
					Subscribe(ctx, form["email"] ?? "", form["name"] ?? "");
					return;
				case "troubleshooter.aspx":
					Report(ctx, form["info"] ?? "", form["notes"] ?? "");
					return;
			}
			Answer(ctx, 404, "text/plain", "Not found: " + req.Url.AbsolutePath);
		}

		// --- sign-in and wiki web service ---

		void Soap(HttpListenerContext ctx)
		{
			XmlDocument request = new XmlDocument();
			request.Load(ctx.Request.InputStream);
			XmlElement call = null;
			foreach (XmlNode n in request.GetElementsByTagName("Body", SoapEnvelope)[0].ChildNodes)
			{
				if (call == null)
					call = n as XmlElement;
			}

			XmlDocument res = new XmlDocument();
			res.LoadXml("<soap:Envelope xmlns:soap=\"" + SoapEnvelope + "\"><soap:Body/></soap:Envelope>");
			XmlElement response = res.CreateElement(call.LocalName + "Response", SoapNamespace);
			res.DocumentElement.FirstChild.AppendChild(response);

			XmlDocument wiki = Wiki();
			XmlElement article = null;
			string id = Arg(call, "id");
			if (id.Length > 0)
				article = (XmlElement)wiki.DocumentElement.SelectSingleNode("article[@id='" + new Guid(id) + "']");
			bool signedin = Arg(call, "token").Length > 0 && signins.ContainsKey(new Guid(Arg(call, "token")));

			switch (call.LocalName)
			{
				case "Login":
					Guid token = Guid.NewGuid();
					signins[token] = Arg(call, "email");
					Add(response, "LoginResult", token.ToString());
					break;
				case "WikiGetArticles":
				case "WikiGetArticleTitles":
					bool ids = call.LocalName == "WikiGetArticles";
					XmlElement list = Add(response, call.LocalName + "Result", null);
					foreach (XmlElement a in wiki.DocumentElement.SelectNodes("article"))
						Add(list, ids ? "guid" : "string", a.GetAttribute(ids ? "id" : "title"));
					break;
				case "WikiGetArticleInfo3":
					Add(response, "parent", article != null ? article.GetAttribute("parent") : Guid.Empty.ToString());
					Add(response, "title", article != null ? article.GetAttribute("title") : "");
					Add(response, "lastedited", article != null ? article.GetAttribute("lastedited") : "");
					Add(response, "live", article != null ? article.GetAttribute("live") : "false");
					Add(response, "protect", article != null ? article.GetAttribute("protect") : "false");
					break;
				case "WikiGetArticleText":
					Add(response, "body", article != null ? article.InnerText : "");
					break;
				case "WikiSetArticle3":
					if (signedin)
					{
						if (article == null)
						{
							article = wiki.CreateElement("article");
							article.SetAttribute("id", Guid.NewGuid().ToString());
							wiki.DocumentElement.AppendChild(article);
						}
						string parent = Arg(call, "parent");
						article.SetAttribute("parent", parent.Length > 0 ? parent : Guid.Empty.ToString());
						article.SetAttribute("title", Arg(call, "title"));
						article.SetAttribute("lastedited", DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " by " + signins[new Guid(Arg(call, "token"))]);
						article.SetAttribute("live", Arg(call, "live"));
						article.SetAttribute("protect", Arg(call, "protect"));
						article.SetAttribute("comment", Arg(call, "comment"));
						article.InnerText = Arg(call, "body");
						wiki.Save(Path.Combine(folder, "wiki.xml"));
					}
					Add(response, "WikiSetArticle3Result", signedin ? "true" : "false");
					Add(response, "saveid", signedin ? article.GetAttribute("id") : Guid.Empty.ToString());
					break;
				case "WikiUpload":
					string name = Path.GetFileName(Arg(call, "name"));
					if (signedin)
					{
						Directory.CreateDirectory(Path.Combine(folder, "wikifiles"));
						File.WriteAllBytes(Path.Combine(Path.Combine(folder, "wikifiles"), name), Convert.FromBase64String(Arg(call, "data")));
					}
					Add(response, "WikiUploadResult", signedin ? "true" : "false");
					Add(response, "code", signedin ? "[[File:" + name + "]]" : "");
					break;
				default:
					Answer(ctx, 500, "text/xml", "<soap:Envelope xmlns:soap=\"" + SoapEnvelope + "\"><soap:Body><soap:Fault><faultcode>soap:Client</faultcode><faultstring>No such call: "
						+ SecurityElement.Escape(call.LocalName) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>");
					return;
			}
			Answer(ctx, 200, "text/xml; charset=utf-8", res.OuterXml);
		}

		static string Arg(XmlElement call, string name)
		{
			foreach (XmlNode n in call.ChildNodes)
			{
				if (n.LocalName == name)
					return n.InnerText;
			}
			return "";
		}

		static XmlElement Add(XmlElement parent, string name, string text)
		{
			XmlElement e = parent.OwnerDocument.CreateElement(name, SoapNamespace);
			if (text != null)
				e.InnerText = text;
			parent.AppendChild(e);
			return e;
		}

		XmlDocument Wiki()
		{
			XmlDocument doc = new XmlDocument();
			string file = Path.Combine(folder, "wiki.xml");
			if (File.Exists(file))
				doc.Load(file);
			else
				doc.LoadXml("<wiki/>");
			return doc;
		}

		void WikiPage(HttpListenerContext ctx, NameValueCollection query)
		{
			foreach (XmlElement a in Wiki().DocumentElement.SelectNodes("article"))
			{
				if (a.GetAttribute("id") == query["id"] || string.Equals(a.GetAttribute("title"), query["n"], StringComparison.OrdinalIgnoreCase))
				{
					Answer(ctx, 200, "text/html; charset=utf-8", "<html><head><title>" + SecurityElement.Escape(a.GetAttribute("title")) + "</title></head><body><h1>"
						+ SecurityElement.Escape(a.GetAttribute("title")) + "</h1><pre>" + SecurityElement.Escape(a.InnerText) + "</pre></body></html>");
					return;
				}
			}
			Answer(ctx, 404, "text/html", "<html><body>No such article.</body></html>");
		}

		// --- update check ---

		void CheckVersion(HttpListenerContext ctx, string asked)
		{
			string file = Path.Combine(folder, "version.txt");
			string known = File.Exists(file) ? File.ReadAllText(file).Trim() : "";
			Version v;
			if (System.Version.TryParse(asked ?? "", out v) && (known.Length == 0 || v > new Version(known)))
			{
				known = v.ToString();
				File.WriteAllText(file, known);
			}
			Answer(ctx, 200, "text/plain", known);
		}

		// --- library ---

		void LibraryPage(HttpListenerContext ctx)
		{
			string library = Path.Combine(folder, "library");
			Directory.CreateDirectory(library);
			StringBuilder html = new StringBuilder("<html><head><title>Library</title></head><body><h1>Library</h1><ul>");
			foreach (string file in Directory.GetFiles(library))
			{
				string name = Path.GetFileName(file);
				html.Append("<li><a href=\"/" + LibraryHost + "/getresource.aspx?file=" + Uri.EscapeDataString(name) + "\">" + SecurityElement.Escape(name) + "</a></li>");
			}
			html.Append("</ul></body></html>");
			Answer(ctx, 200, "text/html; charset=utf-8", html.ToString());
		}

		void AnswerFile(HttpListenerContext ctx, string dir, string name)
		{
			string file = Path.Combine(dir, Path.GetFileName(name));
			if (name.Length == 0 || !File.Exists(file))
			{
				Answer(ctx, 404, "text/plain", "No such file: " + name);
				return;
			}
			Answer(ctx, 200, "application/octet-stream", File.ReadAllBytes(file));
		}

		// a multipart/form-data post of one file, as a form upload sends it
		void Upload(HttpListenerContext ctx)
		{
			MemoryStream ms = new MemoryStream();
			ctx.Request.InputStream.CopyTo(ms);
			byte[] data = ms.ToArray();
			Encoding latin1 = Encoding.GetEncoding(28591); // one char per byte, so indexes match
			string text = latin1.GetString(data);
			Match boundary = Regex.Match(ctx.Request.ContentType ?? "", "boundary=\"?([^\";]+)");
			Match filename = Regex.Match(text, "filename=\"([^\"]*)\"");
			int start = text.IndexOf("\r\n\r\n", filename.Index);
			int end = boundary.Success ? text.IndexOf("\r\n--" + boundary.Groups[1].Value, start) : -1;
			string name = filename.Success ? Path.GetFileName(filename.Groups[1].Value.Replace('\\', '/')) : "";
			if (name.Length == 0 || start < 0 || end < 0)
			{
				Answer(ctx, 400, "text/plain", "Not a file upload.");
				return;
			}
			string library = Path.Combine(folder, "library");
			Directory.CreateDirectory(library);
			byte[] file = new byte[end - start - 4];
			Array.Copy(data, start + 4, file, 0, file.Length);
			File.WriteAllBytes(Path.Combine(library, name), file);
			Answer(ctx, 200, "text/plain", "Uploaded " + name);
		}

		// --- newsletter and bug reports ---

		void Subscribe(HttpListenerContext ctx, string email, string name)
		{
			if (email.Trim().Length == 0)
			{
				Answer(ctx, 400, "text/plain", "No email address.");
				return;
			}
			string file = Path.Combine(folder, "newsletter.txt");
			foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
			{
				if (string.Equals(line.Split('\t')[0], email.Trim(), StringComparison.OrdinalIgnoreCase))
				{
					Answer(ctx, 200, "text/plain", email + " is already subscribed.");
					return;
				}
			}
			File.AppendAllText(file, email.Trim() + "\t" + name.Replace('\t', ' ').Replace('\n', ' ') + "\n");
			Answer(ctx, 200, "text/plain", email + " is subscribed.");
		}

		void Report(HttpListenerContext ctx, string info, string notes)
		{
			string reports = Path.Combine(folder, "reports");
			Directory.CreateDirectory(reports);
			int number = Directory.GetFiles(reports).Length + 1;
			File.WriteAllText(Path.Combine(reports, "report" + number + ".txt"), info + "\n\nNotes:\n" + notes);
			Answer(ctx, 200, "text/html; charset=utf-8", "<html><body><h1>Report " + number + " received</h1><pre>" + SecurityElement.Escape(info) + "</pre></body></html>");
		}

		// --- answers ---

		static void Answer(HttpListenerContext ctx, int status, string type, string text)
		{
			Answer(ctx, status, type, Encoding.UTF8.GetBytes(text));
		}

		static void Answer(HttpListenerContext ctx, int status, string type, byte[] data)
		{
			try
			{
				ctx.Response.StatusCode = status;
				ctx.Response.ContentType = type;
				ctx.Response.ContentLength64 = data.Length;
				ctx.Response.OutputStream.Write(data, 0, data.Length);
				ctx.Response.Close();
			}
			catch (Exception)
			{
				// the caller has gone
			}
		}
	}
}
