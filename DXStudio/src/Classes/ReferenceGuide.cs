/*
 * Builds an HTML reference page for one entry of a reference database reached through ODBC.
 * GetPage reads the entry by its Guid and runs further queries for its return type, parent,
 * parameters, property type or child entries. From these it assembles wiki-style markup: ==
 * headings ==, '''bold''', ''italic'', * bullets and [[id|caption]] links. BuildHTML turns that
 * markup into HTML one line at a time, using ReplaceSection for paired tokens, and adds a numbered
 * contents table when there are enough headings. GetPage then wraps the result in a page shell
 * that carries the stylesheet from GetStyle.
 */
using System;
using System.Data.Odbc;
using System.Collections;
using System.Windows.Forms;

namespace DXStudio.Classes
{
	internal class ReferenceGuide
	{
		
		/// <summary>
		/// Connection string with a RESFOLDER placeholder. GetPage swaps the placeholder for the
		/// install's res folder and stores the result back here, so after the first call the
		/// placeholder is gone and later Replace calls leave the string as it is.
		/// </summary>
		private static string refdbconn = "Driver=SQLite3;Database=" + System.IO.Path.Combine("RESFOLDER", "reference.mdb");

		/// <summary>
		/// Returns a full HTML page for the entry with this id; every query passes a Guid's string
		/// form as its single positional ? parameter. If no row matches, all values stay at their
		/// empty defaults and the final branch lists any children whose ParentId is this id.
		/// </summary>
		public static string GetPage(Guid id)
		{
			OdbcConnection conn = new OdbcConnection();
			// Needs DXStudioRootForm.Instance to exist before the first call, since the install
			// path is read from it.
			refdbconn = refdbconn.Replace("RESFOLDER",System.IO.Path.Combine(DXStudioRootForm.Instance.installpath, "res"));
			conn.ConnectionString = refdbconn;
			conn.Open();


			OdbcCommand cmd = new OdbcCommand("SELECT * FROM Reference WHERE Id=?", conn);
			cmd.Parameters.Add(new OdbcParameter("@id", id.ToString()));
			OdbcDataReader reader = cmd.ExecuteReader();

			string type = string.Empty;
			string examples = string.Empty;
			string returndesc = string.Empty;
			Guid propertytype = Guid.Empty;
			Guid parentid = Guid.Empty;
			Guid seealsoid = Guid.Empty;
			bool readonlyprop = false;
			int minparams = 0;
			Guid returntype = Guid.Empty;
			string methodreturndesc = string.Empty;
			bool methodreturnarray = false;
			string pagedesc = string.Empty;
			string typename = string.Empty;

			// Only the first matching row is read. ParentId is checked for NULL, but the other
			// columns are cast directly, so they must hold values of the cast type for these casts
			// to succeed.
			if (reader.Read())
			{
				typename = (string)reader["Name"];
				if (reader["ParentId"] != System.DBNull.Value)
				{
					parentid = new Guid((string)reader["ParentId"]);
				}
				// The description opens the page, and the blank line after it makes the first
				// added section start a new paragraph in BuildHTML.
				pagedesc = (string)reader["Description"] + "\r\n\r\n";
				type = (string)reader["Type"];
				// Type decides which extra columns are read. PROPERTY reads the type id and
				// read-only flag, METHOD reads the minimum parameter count and return details, and
				// any other type reads none.
				switch (type)
				{
					case "PROPERTY":
						typename += " - Property";
						propertytype = new Guid((string)reader["PropertyType"]);
						readonlyprop = (bool)reader["PropertyReadOnly"];
						break;
					case "METHOD":
						minparams = (int)reader["MethodMinimumParamCount"];
						returntype = new Guid((string)reader["MethodReturnType"]);
						methodreturndesc = (string)reader["MethodReturnDesc"];
						methodreturnarray = (bool)reader["MethodReturnArray"];
						break;
					default:
						break;
				}
				examples = (string)reader["Examples"];
			}
			reader.Close();

			// Only a METHOD row can set returntype. For example, an array return described as 'the
			// items' gives '== Returns ==' followed by 'Array of [[<guid>|Name]] - the items'.
			if (returntype != Guid.Empty)
			{
				string returntypename = string.Empty;
				cmd = new OdbcCommand("SELECT * FROM Reference WHERE Id=?", conn);
				cmd.Parameters.Add(new OdbcParameter("@id", returntype.ToString()));
				reader = cmd.ExecuteReader();
				if (reader.Read())
				{
					returntypename = (string)reader["Name"];
				}
				reader.Close();
				// Kept in returndesc instead of being added to pagedesc now, so that it lands
				// after the parameter list built below.
				returndesc = "== Returns ==\r\n";
				if (methodreturnarray) returndesc += "Array of ";
				returndesc += "[[" + returntype.ToString() + "|" + returntypename + "]]";
				if (methodreturndesc.Length > 0)
					returndesc = returndesc + " - " + methodreturndesc + "\r\n";
				else
					returndesc += "\r\n";
			}

			string parentname = string.Empty;

			if (parentid != Guid.Empty)
			{
				cmd = new OdbcCommand("SELECT * FROM Reference WHERE Id=?", conn);
				cmd.Parameters.Add(new OdbcParameter("@id", parentid.ToString()));
				reader = cmd.ExecuteReader();
				if (reader.Read())
				{
					parentname = (string)reader["Name"];
				}
				reader.Close();
				
				// Qualifies the title with the parent's name, so 'Move' under 'Entity' becomes
				// 'Entity.Move'; for a method, the parameter list is added after this.
				typename = parentname + "." + typename;
			}

			if (type == "METHOD")
			{
				// Joins each parameter to the Reference row of its type to get the type name,
				// ordered by ParamIndex so the signature keeps the declared order.
				cmd = new OdbcCommand("SELECT ReferenceParams.Name As PName, ReferenceParams.Description As PDesc, ReferenceParams.Id as PId, Reference.Name As PType, ReferenceParams.Passed As PPassed FROM ReferenceParams, Reference WHERE MethodReferenceId=? AND ReferenceParams.Type=Reference.Id ORDER BY ReferenceParams.ParamIndex", conn);
				cmd.Parameters.Add(new OdbcParameter("@id", id.ToString()));
				reader = cmd.ExecuteReader();

				// Parameters before index minparams count as required. With minparams 2 and three
				// rows, rows 0 and 1 fall under Required and the Optional heading is written just
				// before row 2. With minparams 0, no Required heading is written and Optional
				// comes before the first row.
				if (minparams > 0) pagedesc += "== Required Parameters ==\r\n";
				int i = 0;
				// Builds the signature title, so parameters x and y give 'Entity.Move(x, y) -
				// Method'.
				typename += "(";
				while (reader.Read())
				{
					if (i == minparams)
					{
						pagedesc += "== Optional Parameters ==\r\n";
					}
					// A Passed value of DEFAULT is dropped; any other value is put before the
					// line, followed by a space.
					string pass = (string)reader["PPassed"];
					if (pass == "DEFAULT")
						pass = "";
					else
						pass += " ";
					// Each line reads ''[Type]'' '''Name''', plus ' - description' only when there
					// is one. BuildHTML later turns the quote runs into italic and bold and the
					// bracket into a link, so [Vector] becomes a link to reference.aspx?n=Vector.
					pagedesc += pass + " ''[" + (string)reader["PType"] + "]'' '''" + (string)reader["PName"] + "'''" + (((string)reader["PDesc"]).Length>0?" - " + (string)reader["PDesc"]:"") + "\r\n\r\n";
					if (i>0)
						typename += ", ";
					typename += (string)reader["Pname"];
					i++;
				}
				typename += ")";
				typename += " - Method";
				reader.Close();
			} 
			else if (type == "PROPERTY")
			{
				// Looks up the name of the property's type, shown as an [id|name] link.
				cmd = new OdbcCommand("SELECT * FROM Reference WHERE Id=? ORDER BY NAME ASC", conn);
				cmd.Parameters.Add(new OdbcParameter("@id", propertytype.ToString()));
				reader = cmd.ExecuteReader();
				string propertytypename = string.Empty;
				if (reader.Read())
				{
					propertytypename = (string)reader["Name"];
				}
				pagedesc += "== Property Type ==\r\n";
				pagedesc += "[" + propertytype + "|" + propertytypename + "]";
				if (readonlyprop) pagedesc += " (read only)";
				pagedesc += "\r\n";
			} 
			else 
			{
				// Lists child entries grouped by Type. Sorting puts the METHOD, PROPERTY and TYPE
				// groups together in that order, so each group heading is written once, when
				// lasttype changes.
				cmd = new OdbcCommand("SELECT * FROM Reference WHERE ParentId=? ORDER BY Type,Name ASC", conn);
				cmd.Parameters.Add(new OdbcParameter("@id", id.ToString()));
				reader = cmd.ExecuteReader();
				// lasttype holds the last group written: 0 methods, 1 properties, 2 property
				// collections, and -1 for none yet. Rows of any other type add nothing.
				int lasttype = -1;
				while (reader.Read())
				{
					if ((string)reader["Type"] == "METHOD")
					{
						if (lasttype != 0)
							pagedesc += "== Methods ==\r\n";
						lasttype = 0;
						// Keeps only the first line as a summary by cutting at the first \n and
						// then at any \r left before it; 'Moves it.\r\nMore' becomes 'Moves it.\r'
						// and then 'Moves it.'.
						string desc = (string)reader["Description"];
						if (desc.IndexOf('\n') >= 0)
							desc = desc.Substring(0, desc.IndexOf('\n'));
						if (desc.IndexOf('\r') >= 0)
							desc = desc.Substring(0, desc.IndexOf('\r'));
						// Parsing Id as a Guid writes it in the standard lowercase hyphenated
						// form, whatever text the column held.
						pagedesc = pagedesc + "*[[" + (new Guid((string)reader["Id"])).ToString() + "|" + (string)reader["Name"] + "]] - " + desc + "\r\n";
					}
					if ((string)reader["Type"] == "PROPERTY")
					{
						if (lasttype != 1)
							pagedesc += "== Properties ==\r\n";
						lasttype = 1;
						string desc = (string)reader["Description"];
						if (desc.IndexOf('\n') >= 0)
							desc = desc.Substring(0, desc.IndexOf('\n'));
						if (desc.IndexOf('\r') >= 0)
							desc = desc.Substring(0, desc.IndexOf('\r'));
						pagedesc = pagedesc + "*[[" + (new Guid((string)reader["Id"])).ToString() + "|" + (string)reader["Name"] + "]] - " + desc + "\r\n";
					}
					if ((string)reader["Type"] == "TYPE")
					{
						if (lasttype != 2)
							pagedesc += "== Property Collections ==\r\n";
						lasttype = 2;
						string desc = (string)reader["Description"];
						if (desc.IndexOf('\n') >= 0)
							desc = desc.Substring(0, desc.IndexOf('\n'));
						if (desc.IndexOf('\r') >= 0)
							desc = desc.Substring(0, desc.IndexOf('\r'));
						pagedesc = pagedesc + "*[[" + (new Guid((string)reader["Id"])).ToString() + "|" + (string)reader["Name"] + "]] - " + desc + "\r\n";
					}
				}
				reader.Close();
			}

			// Sections are appended in a fixed order: body sections first, then Returns, Examples
			// and See Also.
			if (returndesc.Length > 0)
			{
				pagedesc += returndesc;
			}

			if (examples.Length > 0)
			{
				pagedesc += "== Examples ==\r\n";
				pagedesc = pagedesc + examples + "\r\n";
			}

			// When a parent was found, the parent link uses single brackets, which BuildHTML
			// resolves into a page link by id.
			if (seealsoid != Guid.Empty || parentname.Length>0)
			{
				pagedesc += "== See Also ==\r\n";
				if (parentname.Length>0)
				{
					pagedesc = pagedesc + "[" + parentid.ToString() + "|" + parentname + "]\r\n";
				}
				if (seealsoid != Guid.Empty)
				{
					pagedesc = pagedesc + "[" + seealsoid.ToString() + "|Guide Contents]\r\n";
				}
			}
			
			conn.Close();

			// Markup becomes HTML before the shell is wrapped around it; the title goes into the
			// h1 as raw text without conversion.
			string src = BuildHTML(pagedesc, "reference.aspx");
			src = "<html><head id=\"dxpageheader\"><title>DX Studio Reference</title>" + GetStyle() + "</head><body><div id=\"globalWrapper\"><div id=\"column-content\"><div id=\"content\"><a id=\"top\" name=\"top\"></a><h1 class=\"firstHeading\">" + typename + "</h1><div id=\"bodyContent\">" + src + "</div></div></div></div></body></html>";

			return src;
		}

		public static string GetContents()
		{
			return string.Empty;
		}

		/// <summary>
		/// One heading collected by BuildHTML. Its trimmed text is also used as the anchor name,
		/// and its level runs from 2 to 6 according to how many = signs it had.
		/// </summary>
		public class Heading
		{
			public int level = 0;
			public string name = "";
			public Heading(string name, int level)
			{
				this.name = name;
				this.level = level;
			}
		}
		
		/// <summary>
		/// For each line, converts [[...]] links, then [...] links, then bold and italic runs, then
		/// headings from six = signs down to two, and finally wraps the line as a list item or
		/// paragraph. Lines inside a &lt;code&gt; block skip all of this. Plain page links point at
		/// pagename?n=target.
		/// </summary>
		public static string BuildHTML(string src, string pagename)
		{
			// Normalises line endings so that \n alone splits lines.
			src = src.Replace("\r\n", "\n");
			string a = src;
			string s = "";
			string line = "";
			bool pendingol = false;
			bool pendingul = false;
			bool isblank = true;
			bool hasheader = false;
			int headernum = 0;
			ArrayList headers = new ArrayList();

			// Set on any line containing <code> and cleared on any line containing </code>. A line
			// holding both ends at 0, so it is still converted.
			int foundcode = 0;

			do 
			{
				// Takes the text up to the next \n. Because the loop runs at least once, empty
				// input still yields '<p></p>', while a single trailing \n adds no extra
				// paragraph.
				if (a.IndexOf('\n') >= 0)
				{
					line = a.Substring(0, a.IndexOf('\n'));
					a = a.Substring(a.IndexOf('\n')+1);
				}
				else
				{
					line = a;
					a = "";
				}

				if (line.IndexOf("<code>")>=0) foundcode = 1;
				if (line.IndexOf("</code>")>=0) foundcode = 0;

				int hnum = 0;
				if (foundcode<=0)
				{
					while (line.IndexOf("[[") >= 0)
					{
						if (line.IndexOf("]]") < line.IndexOf("[["))
							break;
						string after = line.Substring(line.IndexOf("[[") + 2);
						after = after.Substring(0, after.IndexOf("]]"));
						string caption = after;
						string link = "";
						if (after.ToLower().StartsWith("http://"))
						{
							if (caption.IndexOf(" ")>=0)
							{
								caption = caption.Substring(caption.IndexOf(" ")+1);
								after = after.Substring(0, after.IndexOf(" "));
							}
							if (caption.IndexOf("|")>=0)
							{
								caption = caption.Substring(caption.IndexOf("|")+1);
							}
							link = "<a href='" + after + "'>" + caption + "</a>";
						}
						else
						{
							if (caption.IndexOf("|")>=0)
							{
								caption = caption.Substring(caption.IndexOf("|")+1);
								after = after.Substring(0, after.IndexOf("|"));
							}
							link = "<a href='" + pagename + "?n=" + after + "'>" + caption + "</a>";
							// Targets starting with image, in any case, become an <img> of the
							// text after the first colon. Media targets become a plain link, or a
							// clickable span opening a video window for names ending in .ogv. A
							// target containing / is used directly as the href.
							if (after.ToLower().StartsWith("image"))
							{
								string imgname = "";
								if (after.IndexOf(":")>=0)
								{
									imgname = after.Substring(after.IndexOf(":")+1);
								}
								link = "<img src='" + imgname + "'/>";
							}
							else if (after.ToLower().StartsWith("media"))
							{
								string vidname = "";
								if (after.IndexOf(":")>=0)
								{
									vidname = after.Substring(after.IndexOf(":")+1);
								}
								if (vidname.IndexOf(" ")>=0)
								{
									caption = caption.Substring(caption.IndexOf(" ")+1);
									vidname = vidname.Substring(0, vidname.IndexOf(" "));
								}
								if (vidname.IndexOf("|")>=0)
								{
									vidname = vidname.Substring(0, vidname.IndexOf("|"));
								}
								if (caption.IndexOf("|")>=0)
								{
									caption = caption.Substring(caption.IndexOf("|")+1);
								}
								if (vidname.EndsWith(".ogv"))
									link = "<script>function showvideo(url) { window.open('http://www.videosite.example/showvideo.aspx?url=http://www.videosite.example/'+url, 'mywindow','menubar=0,resizable=1,width=640,height=480,status=0'); }</script><span style='text-decoration:underline;color:#0000ff;cursor:pointer' onClick=\"showvideo('" + vidname + "')\">" + caption + "</span>";
								else
									link = "<a href='" + vidname + "'>" + caption + "</a>";
							}
							else if (after.IndexOf("/")>=0)
							{
								string a2 = after;
								if (a2.IndexOf(" ")>=0)
								{
									caption = caption.Substring(caption.IndexOf(" ")+1);
									a2 = a2.Substring(0, a2.IndexOf(" "));
								}
								if (a2.IndexOf("|")>=0)
								{
									a2 = a2.Substring(0, a2.IndexOf("|"));
								}
								if (caption.IndexOf("|")>=0)
								{
									caption = caption.Substring(caption.IndexOf("|")+1);
								}
								link = "<a href='" + a2 + "'>" + caption + "</a>";
							}
						}
						line = line.Substring(0, line.IndexOf("[[")) + link + line.Substring(line.IndexOf("]]")+2);
					}
					// Single brackets are handled the same way after the double ones, which
					// resolves the [id|name] links that GetPage writes.
					while (line.IndexOf("[") >= 0)
					{
						if (line.IndexOf("]") < line.IndexOf("["))
							break;
						string after = line.Substring(line.IndexOf("[") + 1);
						after = after.Substring(0, after.IndexOf("]"));
						string caption = after;
						string link = "";
						if (after.ToLower().StartsWith("http://"))
						{
							if (caption.IndexOf(" ")>=0)
							{
								caption = caption.Substring(caption.IndexOf(" ")+1);
								after = after.Substring(0, after.IndexOf(" "));
							}
							if (caption.IndexOf("|")>=0)
							{
								caption = caption.Substring(caption.IndexOf("|")+1);
							}
							link = "<a href='" + after + "'>" + caption + "</a>";
						}
						else
						{
							if (caption.IndexOf("|")>=0)
							{
								caption = caption.Substring(caption.IndexOf("|")+1);
								after = after.Substring(0, after.IndexOf("|"));
							}
							link = "<a href='" + pagename + "?n=" + after + "'>" + caption + "</a>";
							if (after.ToLower().StartsWith("image"))
							{
								string imgname = "";
								if (after.IndexOf(":")>=0)
								{
									imgname = after.Substring(after.IndexOf(":")+1);
								}
								link = "<img src='" + imgname + "'/>";
							}
							else if (after.ToLower().StartsWith("media"))
							{
								string vidname = "";
								if (after.IndexOf(":")>=0)
								{
									vidname = after.Substring(after.IndexOf(":")+1);
								}
								if (vidname.IndexOf(" ")>=0)
								{
									caption = caption.Substring(caption.IndexOf(" ")+1);
									vidname = vidname.Substring(0, vidname.IndexOf(" "));
								}
								if (vidname.IndexOf("|")>=0)
								{
									vidname = vidname.Substring(0, vidname.IndexOf("|"));
								}
								if (caption.IndexOf("|")>=0)
								{
									caption = caption.Substring(caption.IndexOf("|")+1);
								}
								if (vidname.EndsWith(".ogv"))
									link = "<script>function showvideo(url) { window.open('http://www.videosite.example/showvideo.aspx?url='+url, 'mywindow','menubar=0,resizable=1,width=640,height=480,status=0'); }</script><span onClick=\"showvideo('" + vidname + "')\">" + caption + "</span>";
								else
									link = "<a href='" + vidname + "'>" + caption + "</a>";
							}
							else
							{
								if (after.IndexOf("/")>=0)
								{
									string a2 = after;
									if (a2.IndexOf(" ")>=0)
									{
										caption = caption.Substring(caption.IndexOf(" ")+1);
										a2 = a2.Substring(0, a2.IndexOf(" "));
									}
									if (a2.IndexOf("|")>=0)
									{
										a2 = a2.Substring(0, a2.IndexOf("|"));
									}
									if (caption.IndexOf("|")>=0)
									{
										caption = caption.Substring(caption.IndexOf("|")+1);
									}
									link = "<a href='" + a2 + "'>" + caption + "</a>";
								}
								// A bracket holding only digits, such as [3], or an empty [], is
								// left as it is. The loop stops there, so any later brackets on
								// that line stay unconverted.
								bool isnum = true;
								for (int j=0;j<after.Length;j++)
									if (!char.IsDigit(after[j]))
										isnum = false;
								if (isnum)
								{
									link = "[" + after + "]";
									line = line.Substring(0, line.IndexOf("[")) + link + line.Substring(line.IndexOf("]")+1);
									break;
								}
							}
						}
						line = line.Substring(0, line.IndexOf("[")) + link + line.Substring(line.IndexOf("]")+1);
					}
					// Longest quote run first, so the shorter tokens never match part of a longer
					// one. A start token with no closing token wraps the rest of the line.
					line = ReplaceSection(line, "'''''","'''''","<b><i>","</i></b>");
					line = ReplaceSection(line, "'''","'''","<b>","</b>");
					line = ReplaceSection(line, "''","''","<i>","</i>");
					string founddec = "";
					// Headings also go from six = signs down to two, and match only at the line
					// start. Each match adds to hnum and leaves its text in founddec, so '==
					// Examples ==' gives <h2> Examples </h2> and Heading('Examples', 2).
					line = ReplaceSection(line, "======","======","<h6>","</h6>", ref hnum, true, ref founddec);
					if (founddec.Length>0)
					{
						founddec = founddec.Trim();
						Heading h = new Heading(founddec, 6);
						headers.Add(h);
						founddec = "";
					}
					line = ReplaceSection(line, "=====","=====","<h5>","</h5>", ref hnum, true, ref founddec);
					if (founddec.Length>0)
					{
						founddec = founddec.Trim();
						Heading h = new Heading(founddec, 5);
						headers.Add(h);
						founddec = "";
					}
					line = ReplaceSection(line, "====","====","<h4>","</h4>", ref hnum, true, ref founddec);
					if (founddec.Length>0)
					{
						founddec = founddec.Trim();
						Heading h = new Heading(founddec, 4);
						headers.Add(h);
						founddec = "";
					}
					line = ReplaceSection(line, "===","===","<h3>","</h3>", ref hnum, true, ref founddec);
					if (founddec.Length>0)
					{
						founddec = founddec.Trim();
						Heading h = new Heading(founddec, 3);
						headers.Add(h);
						founddec = "";
					}
					line = ReplaceSection(line, "==","==","<h2>","</h2>", ref hnum, true, ref founddec);
					if (founddec.Length>0)
					{
						founddec = founddec.Trim();
						Heading h = new Heading(founddec, 2);
						headers.Add(h);
						founddec = "";
					}
					// The anchor takes the name of the heading added last, which is the heading
					// matched on this line, so contents entries can jump to it.
					if (hnum > 0)
						line = "<a name='" + ((Heading)headers[headers.Count-1]).name + "' id='" + ((Heading)headers[headers.Count-1]).name + "'></a>" + line;
					// The contents table is built only once four or more headings have been seen
					// in total.
					headernum += hnum;
					if (headernum>=4)
						hasheader = true;

					// Lines starting with * or # become list items. The open <ul> or <ol> stays
					// open over consecutive lines and is closed at the first line that does not
					// continue it.
					if (line.IndexOf("*")==0)
					{
						if (!pendingul)
							s = s + "<ul>";
						pendingul = true;
						s = s + "<li>" + line.Substring(1).TrimStart(' ') + "</li>";
					}
					else
					{
						if (pendingul)
						{
							s = s + "</ul>";
							pendingul = false;
						}
					}
					if (line.IndexOf("#")==0)
					{
						if (!pendingol)
							s = s + "<ol>";
						pendingol = true;
						s = s + "<li>" + line.Substring(1).TrimStart(' ') + "</li>";
					}
					else
					{
						if (pendingol)
						{
							s = s + "</ol>";
							pendingol = false;
						}
					}
				}
				// Lines outside a list and without a heading are wrapped in <p>, heading lines are
				// added bare, and list lines go in only through the list code above.
				if (!pendingol && !pendingul && hnum == 0)
					s = s + "<p>" + line + "</p>";
				else if (hnum > 0)
				{
					if (isblank)
					{
						isblank = false;
					}
					s += line;
				}
			} while (a.Length > 0);

			// levels counts headings per level and clears the next level down at each heading. The
			// run h2, h3, h3, h2, h3 is therefore numbered 1, 1.1, 1.2, 2, 2.1.
			if (hasheader)
			{
				string toc = "";
				toc += "<table id='toc' class='toc' summary='Contents'><tr><td><div id='toctitle'><h2>Contents</h2></div>";
				toc += "<ul>";
				int last = 2;
				string subnum = "x";
				bool newhead = false;
				int[] levels = new int[7];
				foreach (Heading h in headers)
				{
					levels[h.level]++;
					if (h.level + 1 < levels.Length)
						levels[h.level+1] = 0;

					subnum = "";
					if (h.level == 2) subnum = levels[2].ToString();
					if (h.level == 3) subnum = levels[2].ToString() + "." + levels[3].ToString();
					if (h.level == 4) subnum = levels[2].ToString() + "." + levels[3].ToString() + "." + levels[4].ToString();
					if (h.level == 5) subnum = levels[2].ToString() + "." + levels[3].ToString() + "." + levels[4].ToString() + "." + levels[5].ToString();
					if (h.level == 6) subnum = levels[2].ToString() + "." + levels[3].ToString() + "." + levels[4].ToString() + "." + levels[5].ToString() + "." + levels[6].ToString();

					// Deeper headings open one <ul> per level stepped down, and shallower ones
					// close one </li></ul> per level stepped up. Since last starts at 2, the first
					// entry is expected to be an h2, and the toclevel class is the heading level
					// minus one.
					if (h.level == last)
					{
						if (newhead) toc+="</li>";
						newhead = true;
						toc = toc + "<li class='toclevel-" + (last-1) + "'><a href='#" + h.name + "'><span class='tocnumber'>" + (subnum) + "</span> <span class='toctext'>" + h.name + "</span></a>";
					}
					else if (h.level > last)
						toc = toc + new System.Text.StringBuilder().Insert(0, "<ul>", h.level - last).ToString() + "<li class='toclevel-" + (h.level-1) + "'><a href='#" + h.name + "'><span class='tocnumber'>" + (subnum) + "</span> <span class='toctext'>" + h.name + "</span></a>";
					else if (h.level < last)
						toc = toc + new System.Text.StringBuilder().Insert(0, "</li></ul>", last - h.level).ToString() + "</li><li class='toclevel-" + (h.level-1) + "'><a href='#" + h.name + "'><span class='tocnumber'>" + (subnum) + "</span> <span class='toctext'>" + h.name + "</span></a>";
					last = h.level;
				}
				toc += "</ul>";
				toc += "</td></tr></table>";
				// The table goes just before the first <h2>; if the output has no <h2>, the table
				// is left out.
				int pos = s.IndexOf("<h2>");
				if (pos >= 0)
				{
					s = s.Substring(0, pos) + toc + s.Substring(pos);
				}
			}

			return s;
		}

		/// <summary>
		/// Replaces each start token and the next end token after it, without counting matches or
		/// keeping heading text.
		/// </summary>
		public static string ReplaceSection(string line, string starttok, string endtok, string newstart, string newend)
		{
			int hnum = 0;
			string foundstart = "";
			return ReplaceSection(line, starttok, endtok, newstart, newend, ref hnum, false, ref foundstart);
		}
		/// <summary>
		/// Loops until starttok no longer appears in the line it has just rebuilt. set counts
		/// replacements, and foundmiddle keeps the text between the tokens of the last one. With
		/// linestartonly, a \n is put before the line and both start strings, so only a token at
		/// the line start matches; the \n is removed at the end.
		/// </summary>
		public static string ReplaceSection(string line, string starttok, string endtok, string newstart, string newend, ref int set, bool linestartonly, ref string foundmiddle)
		{
			int startpos = 0;
			if (linestartonly)
			{
				line = "\n" + line;
				starttok = "\n" + starttok;
				newstart = "\n" + newstart;
			}
			do {
				startpos = line.IndexOf(starttok);
				if (startpos >= 0)
				{
					set++;
					string before = line.Substring(0, startpos);
					string after = line.Substring(startpos + starttok.Length);
					int endpos = after.IndexOf(endtok);
					string end;
					if (endpos >= 0)
					{
						end = after.Substring(endpos + endtok.Length);
						after = after.Substring(0, endpos);
					}
					else
					{
						end = "";
					}

					line = before + newstart + after + newend + end;
					foundmiddle = after;
				}
			} while (startpos >= 0);
			if (linestartonly)
				line = line.Substring(1);
			return line;
		}

		/// <summary>
		/// Wraps the stylesheet text from the project's resources in a &lt;style&gt; element for
		/// the page head.
		/// </summary>
		public static string GetStyle()
		{
			return "<style>" + DXStudio.Properties.Resources.StringWikiCss + "</style>";
		}
	}
} 
