/*
 * Returns a same-length copy in which every character other than an ASCII letter, digit or
 * underscore becomes an underscore, e.g. "a-b c" becomes "a_b_c".
 */
using System.Text;

namespace DXStudio
{
	public static class StringUtils
	{
		public static string Legalize(string s)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			foreach (char c in s)
			{
				if ((c >= '0' && c <= '9') ||
					(c >= 'a' && c <= 'z') ||
					(c >= 'A' && c <= 'Z') ||
					(c == '_'))
					sb.Append(c);
				else
					sb.Append('_');
			}
			return sb.ToString();
		}
	}
}
