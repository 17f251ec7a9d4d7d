using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace DXStudio.com.dxstudio.www.tools
{
	/// <summary>
	/// Client of the online tools web service (SOAP): sign-in and the wiki. Its address is the
	/// setting for http://www.wiki-site.example/tools.asmx (DXStudioRootForm.ServiceAddress).
	/// </summary>
	[WebServiceBinding(Name = "ToolsSoap", Namespace = Tools.ServiceNamespace)]
	public class Tools : SoapHttpClientProtocol
	{
		public const string ServiceNamespace = "http://tempuri.org/";

		public Tools()
		{
			Url = DXStudioRootForm.ServiceAddress("http://www.wiki-site.example/tools.asmx");
		}

		/// <summary>
		/// Signs in; the token the other calls take, or Guid.Empty when the sign-in is refused.
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "Login", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Guid Login(string email, string password)
		{
			return (Guid)Invoke("Login", new object[] { email, password })[0];
		}

		[SoapDocumentMethod(ServiceNamespace + "WikiGetArticles", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Guid[] WikiGetArticles()
		{
			return (Guid[])Invoke("WikiGetArticles", new object[0])[0];
		}

		/// <summary>
		/// The titles of the articles, in the order WikiGetArticles gives their ids.
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "WikiGetArticleTitles", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string[] WikiGetArticleTitles()
		{
			return (string[])Invoke("WikiGetArticleTitles", new object[0])[0];
		}

		[SoapDocumentMethod(ServiceNamespace + "WikiGetArticleInfo3", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public void WikiGetArticleInfo3(Guid id, out Guid parent, out string title, out string lastedited, out bool live, out bool protect)
		{
			object[] results = Invoke("WikiGetArticleInfo3", new object[] { id });
			parent = (Guid)results[0];
			title = (string)results[1];
			lastedited = (string)results[2];
			live = (bool)results[3];
			protect = (bool)results[4];
		}

		[SoapDocumentMethod(ServiceNamespace + "WikiGetArticleText", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public void WikiGetArticleText(Guid id, out string body)
		{
			body = (string)Invoke("WikiGetArticleText", new object[] { id })[0];
		}

		/// <summary>
		/// Saves an article (a new one when id is Guid.Empty); false when the token is refused.
		/// saveid is the article's id.
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "WikiSetArticle3", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool WikiSetArticle3(Guid token, Guid id, Guid parent, string title, string body, string comment, bool live, bool protect, out Guid saveid)
		{
			object[] results = Invoke("WikiSetArticle3", new object[] { token, id, parent, title, body, comment, live, protect });
			saveid = (Guid)results[1];
			return (bool)results[0];
		}

		/// <summary>
		/// Uploads a file for the wiki; code is the markup that shows it in an article.
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "WikiUpload", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool WikiUpload(Guid token, string name, byte[] data, out string code)
		{
			object[] results = Invoke("WikiUpload", new object[] { token, name, data });
			code = (string)results[1];
			return (bool)results[0];
		}
	}
}
