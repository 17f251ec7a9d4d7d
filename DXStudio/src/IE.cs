using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Web;

namespace DXStudio
{
	/// <summary>
	/// Opens addresses in the system's web browser.
	/// </summary>
	public class IE
	{
		public void Run(string url)
		{
			try
			{
				Process.Start(url);
			}
			catch (Exception e)
			{
				Utils.ShowMessageBox("Unable to open '" + url + "' - " + e.Message);
			}
		}

		/// <summary>
		/// Opens the address in the browser as a form post of postdata ("name=value&amp;...", values
		/// %-escaped): a page that submits the form at once is written and opened.
		/// </summary>
		public void RunPost(string url, string postdata)
		{
			StringBuilder page = new StringBuilder();
			page.Append("<html><body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\"" + HttpUtility.HtmlAttributeEncode(url) + "\">");
			foreach (string field in postdata.Split('&'))
			{
				int eq = field.IndexOf('=');
				string name = eq >= 0 ? field.Substring(0, eq) : field;
				string value = eq >= 0 ? Uri.UnescapeDataString(field.Substring(eq + 1)) : string.Empty;
				page.Append("<input type=\"hidden\" name=\"" + HttpUtility.HtmlAttributeEncode(name) + "\" value=\"" + HttpUtility.HtmlAttributeEncode(value) + "\"/>");
			}
			page.Append("</form></body></html>");
			string file = Path.Combine(Path.GetTempPath(), "post_" + Guid.NewGuid().ToString("N") + ".html");
			File.WriteAllText(file, page.ToString(), Encoding.UTF8);
			Run(file);
		}
	}
}
