// Stand-in for the DevComponents control suite (not served here): the small text markup the editor
// puts into node, label, warning and tooltip texts (<b>, <i>, <br/>, <a href='...'>). Written from
// the editor's calls; other tags are dropped and their text kept.

using System.Collections.Generic;
using System.Text;

namespace DevComponents.DotNetBar
{
	internal class MarkupRun
	{
		public string Text = "";
		public bool Bold;
		public bool Italic;
		public string HRef;		// set inside <a href=...>
		public bool LineBreak;	// a <br/> (Text is empty)
	}

	internal static class Markup
	{
		public static List<MarkupRun> Parse(string text)
		{
			List<MarkupRun> runs = new List<MarkupRun>();
			if (string.IsNullOrEmpty(text))
				return runs;
			int bold = 0, italic = 0;
			string href = null;
			StringBuilder sb = new StringBuilder();
			int i = 0;
			while (i < text.Length)
			{
				int close = text[i] == '<' ? text.IndexOf('>', i) : -1;
				if (close < 0)
				{
					sb.Append(text[i]);
					i++;
					continue;
				}
				Flush(runs, sb, bold, italic, href);
				string tag = text.Substring(i + 1, close - i - 1).Trim();
				string name = tag.TrimStart('/').TrimEnd('/').Trim().Split(' ')[0].ToLowerInvariant();
				bool end = tag.StartsWith("/");
				if (name == "b")
					bold += end ? -1 : 1;
				else if (name == "i")
					italic += end ? -1 : 1;
				else if (name == "br")
					runs.Add(new MarkupRun { LineBreak = true });
				else if (name == "a")
					href = end ? null : Attribute(tag, "href");
				i = close + 1;
			}
			Flush(runs, sb, bold, italic, href);
			return runs;
		}

		static void Flush(List<MarkupRun> runs, StringBuilder sb, int bold, int italic, string href)
		{
			if (sb.Length == 0)
				return;
			runs.Add(new MarkupRun { Text = System.Net.WebUtility.HtmlDecode(sb.ToString()), Bold = bold > 0, Italic = italic > 0, HRef = href });
			sb.Length = 0;
		}

		static string Attribute(string tag, string attr)
		{
			int p = tag.IndexOf(attr + "=", System.StringComparison.OrdinalIgnoreCase);
			if (p < 0)
				return "";
			string v = tag.Substring(p + attr.Length + 1).Trim();
			if (v.Length > 0 && (v[0] == '\'' || v[0] == '"'))
			{
				int q = v.IndexOf(v[0], 1);
				return q > 0 ? v.Substring(1, q - 1) : v.Substring(1);
			}
			int sp = v.IndexOf(' ');
			return sp > 0 ? v.Substring(0, sp) : v;
		}

		// the text without tags, <br/> as a line break
		public static string Plain(string text)
		{
			StringBuilder sb = new StringBuilder();
			foreach (MarkupRun r in Parse(text))
				sb.Append(r.LineBreak ? "\n" : r.Text);
			return sb.ToString();
		}
	}
}
