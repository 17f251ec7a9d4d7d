namespace DXStudio
{
	using System;
	using System.Collections.Generic;
	using System.Data.Odbc;
	using System.Diagnostics;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml;
	using Acornima;

	/// <summary>
	/// The root form's script parts: checking scripts, the preview and the debug run.
	/// </summary>
	public partial class DXStudioRootForm
	{
		private string tempbreakpoint = string.Empty;
		private string debugbrokenloc = string.Empty;

		/// <summary>
		/// The scripts of a scene that BuildScriptInfo takes from its objects' sequence keyframes and
		/// from its 3D object definitions (default script, mesh XML, animation keyframes).
		/// </summary>
		private void AddWorldScriptInfos(MemoryPack mp)
		{
			foreach (XmlNode seq in mp.Root.SelectNodes("descendant::object[attribute::id]/child::sequence[attribute::id]"))
				foreach (XmlNode key in seq.SelectNodes("child::keyframe[attribute::time]"))
					AddScriptInfo(mp.FullSrc + "?object=" + XmlRW.GetAString(seq.ParentNode, "id") + "?sequence=" + XmlRW.GetAString(seq, "id")
						+ "?time=" + XmlRW.MakeDecimal(XmlRW.ParseFloat(XmlRW.GetAString(key, "time"))), key);

			foreach (ObjectDefBase od in mp.World.ObjectDefs)
			{
				ObjectDef3D od3 = od as ObjectDef3D;
				if (od3 == null || od3.DxPack == null || od3.DxPack.Root == null)
					continue;
				string defsrc = mp.FullSrc + "?objectdef=" + od.Id;
				if (FindScriptInfo(defsrc) == null)
					AddScriptInfo(defsrc, od3.DxPack.Root);
				ScriptInfo xml = new ScriptInfo();
				xml.fullsrc = defsrc + "?xml";
				xml.script = od3.DxPack.Header;
				xml.od = od3;
				scriptinfos.Add(xml);
				foreach (XmlNode anim in od3.DxPack.Root.SelectNodes("child::animation[attribute::id]"))
					foreach (XmlNode key in anim.SelectNodes("child::keyframe[attribute::time]"))
						AddScriptInfo(defsrc + "?animation=" + XmlRW.GetAString(anim, "id")
							+ "?time=" + XmlRW.MakeDecimal(XmlRW.ParseFloat(XmlRW.GetAString(key, "time"))), key);
			}
		}

		/// <summary>
		/// The variables and functions a script declares at its top level, as "name//description"
		/// ("name(a, b)//description" for a function); null when the script does not parse.
		/// </summary>
		public string[] JSGetVars(string script)
		{
			Acornima.Ast.Script program;
			try
			{
				program = new Parser().ParseScript(script);
			}
			catch (ParseErrorException)
			{
				return null;
			}

			List<string> vars = new List<string>();
			foreach (Acornima.Ast.Statement st in program.Body)
			{
				Acornima.Ast.VariableDeclaration vd = st as Acornima.Ast.VariableDeclaration;
				if (vd != null)
				{
					foreach (Acornima.Ast.VariableDeclarator d in vd.Declarations)
					{
						Acornima.Ast.Identifier id = d.Id as Acornima.Ast.Identifier;
						if (id != null)
							vars.Add(id.Name + "//Variable of this script.");
					}
				}
				Acornima.Ast.FunctionDeclaration fd = st as Acornima.Ast.FunctionDeclaration;
				if (fd != null && fd.Id != null)
				{
					List<string> args = new List<string>();
					foreach (Acornima.Ast.Node p in fd.Params)
					{
						Acornima.Ast.Identifier id = p as Acornima.Ast.Identifier;
						if (id != null)
							args.Add(id.Name);
					}
					vars.Add(fd.Id.Name + "(" + string.Join(", ", args.ToArray()) + ")//Function of this script.");
				}
			}
			return vars.ToArray();
		}

		/// <summary>
		/// Checks a script; an error comes back as "line,pos,length description" (line and pos
		/// counted from 0), no error as an empty string.
		/// </summary>
		public string JSValidate(string script)
		{
			try
			{
				new Parser().ParseScript(script);
			}
			catch (ParseErrorException e)
			{
				return (e.LineNumber - 1) + "," + e.Column + ",1 " + e.Description;
			}
			return string.Empty;
		}

		/// <summary>
		/// Shows the reference guide's page for a reference id; false when the id is not one.
		/// </summary>
		private bool ShowReferencePage(string guid)
		{
			Guid id;
			try
			{
				id = new Guid(guid);
			}
			catch (FormatException)
			{
				return false;
			}

			string path = Path.Combine(Path.Combine(installpath, "res"), "reference.mdb");
			try
			{
				using (OdbcConnection conn = new OdbcConnection("Driver=SQLite3;Database=" + path))
				{
					conn.Open();
					OdbcCommand cmd = new OdbcCommand("SELECT COUNT(*) FROM Reference WHERE Id=?", conn);
					cmd.Parameters.Add(new OdbcParameter("@id", id.ToString()));
					if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
						return false;
				}
				string page = Path.Combine(cachepath, "reference-" + id + ".html");
				File.WriteAllText(page, Classes.ReferenceGuide.GetPage(id));
				helpguid = guid;
				ShowHelpPage(page);
				return true;
			}
			catch (OdbcException)
			{
				return false;
			}
		}

		/// <summary>
		/// Saves a copy of the document for the player and returns its path.
		/// </summary>
		public string PreparePreview()
		{
			string path = Path.Combine(cachepath, "preview.dxstudio");
			if (!SaveFile(path, true, true))
				return string.Empty;
			return path;
		}

		/// <summary>
		/// Writes the preview document and its player configuration to the cache folder and runs
		/// the player on them.
		/// </summary>
		public void DoPreview(bool debug)
		{
			string path = PreparePreview();
			if (path.Length == 0)
				return;

			string config = "<dxstudioconfig version=\"1.0\">\r\n"
				+ "\t<document value=\"" + System.Security.SecurityElement.Escape(path) + "\"/>\r\n"
				+ "</dxstudioconfig>\r\n";
			string configpath = Path.Combine(cachepath, "preview.dxstudioconfig");
			File.WriteAllText(configpath, config);

			DoLaunchPreview(configpath, debug);
		}

		/// <summary>
		/// Runs the player on a document, a player configuration file or an address. A debug run is
		/// kept by the debugger, which talks with the player through its standard input and output.
		/// </summary>
		public void DoLaunchPreview(string filename, bool debug)
		{
			string player = Path.Combine(playerpath, "DXStudioPlayer.exe");
			Process p = new Process();
			p.StartInfo.FileName = player;
			p.StartInfo.Arguments = "\"" + filename + "\"" + (debug ? " /debug" : "");
			p.StartInfo.UseShellExecute = false;
			p.StartInfo.RedirectStandardInput = debug;
			p.StartInfo.RedirectStandardOutput = debug;
			try
			{
				p.Start();
			}
			catch
			{
				Utils.ShowMessageBox("Could not load '" + player + "'", "System File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (debug)
			{
				if (debugger == null || debugger.IsDisposed)
				{
					debugger = new DebuggerForm();
					debugger.DebugBreakpointHit += new DXStudioPlayerDLLLib._IDXStudioPlayerEvents_DebugBreakpointHitEventHandler(debugger_DebugBreakpointHit);
				}
				debugbrokenloc = string.Empty;
				tempbreakpoint = string.Empty;
				debugger.Begin(p);
				debugger.Show(this);
			}
			else if (waitforpreviewexit)
				p.WaitForExit();
		}

		/// <summary>
		/// True while a debug run of the player is going.
		/// </summary>
		public bool IsDebugging
		{
			get { return debugger != null && debugger.Running; }
		}

		/// <summary>
		/// Where the debug run stopped, as "fullsrc,line", or empty while it runs.
		/// </summary>
		public string DebugBrokenLoc
		{
			get { return debugbrokenloc; }
		}

		/// <summary>
		/// Lets a stopped debug run go on.
		/// </summary>
		public void DebugContinue()
		{
			debugbrokenloc = string.Empty;
			if (sourceedit != null)
				sourceedit.ChangedBreakpoints();
			if (IsDebugging)
				debugger.DebugContinue();
		}

		/// <summary>
		/// A breakpoint that holds for the next stop only (step over); empty for none.
		/// </summary>
		public void BreakpointAddTemp(string breakpoint)
		{
			tempbreakpoint = breakpoint;
			if (IsDebugging)
				debugger.BreakpointTemp(breakpoint);
		}

		/// <summary>
		/// The player stopped at a breakpoint: the script window shows where.
		/// </summary>
		private void debugger_DebugBreakpointHit(string location)
		{
			debugbrokenloc = location;
			if (location == tempbreakpoint)
				tempbreakpoint = string.Empty;
			if (sourceedit != null)
			{
				sourceedit.ShowBroken();
				sourceedit.ChangedBreakpoints();
			}
		}
	}
}
