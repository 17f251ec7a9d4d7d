using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace DXStudio.Tests
{
	// What the tests share: the main window, a new document, packs, dialogs answered while the program
	// waits on them, the fields and controls of a form, and registry values put back afterwards.
	static class TestApp
	{
		public const string ProductKey = @"Software\Zenrerix\DX Studio\";
		public const string EditorKey = @"Software\Zenrerix\DX Studio\Editor\";

		// The main window, shown once, with no welcome page, new scene wizard or last document at start.
		public static DXStudioRootForm ShowMainWindow()
		{
			DXStudioRootForm root = DXStudioRootForm.Instance;
			if (!root.Visible)
			{
				root.Configure(new string[0]);
				root.hidewelcome = true;
				root.hideautowizardnewscene = true;
				root.loadlastdocument = false;
				root.Show();
				Application.DoEvents();
			}
			return root;
		}

		// A new document in the Director of the main window.
		public static DirectorForm NewDocument()
		{
			DXStudioRootForm root = ShowMainWindow();
			root.SetNothingChanged();
			root.ResetNew();
			Application.DoEvents();
			return root.director;
		}

		// The document of the main window made anew from a header and files (name, data, name, data...).
		public static MemoryPack OpenDocument(string header, params object[] namesanddata)
		{
			MemoryPack doc = DXStudioRootForm.Instance.CreatePack("#");
			doc.showprogress = false;
			doc.Header = header;
			for (int i = 0; i < namesanddata.Length; i += 2)
				doc.AddFile((string)namesanddata[i], (byte[])namesanddata[i + 1]);
			return doc;
		}

		// The saved bytes of a pack (a scene, a mesh...) of a header and files (name, data, name, data...).
		public static byte[] PackData(string header, params object[] namesanddata)
		{
			MemoryPack pack = new MemoryPack();
			pack.Header = header;
			for (int i = 0; i < namesanddata.Length; i += 2)
				pack.AddFile((string)namesanddata[i], (byte[])namesanddata[i + 1]);
			byte[] data;
			Assert.True(pack.SaveToFile(out data));
			return data;
		}

		public static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		// What a click on a control the handler is wired to does.
		public static void Call(object o, string method)
		{
			o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, new object[] { o, EventArgs.Empty });
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		// Answers the first dialog of type T that the program opens while open() runs.
		public static void Answer<T>(Action open, Action<T> answer) where T : Form
		{
			bool answered = false, over = false;
			DXStudioRootForm.Instance.BeginInvoke((MethodInvoker)delegate
			{
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					if (f is T && f.Modal && !answered && !over)
					{
						answered = true;
						answer((T)f);
					}
				}
			});
			open();
			over = true;
			Assert.True(answered, typeof(T).Name + " was not shown");
		}

		// Runs action; every modal window (message box or dialog) that opens meanwhile is passed to seen and closed with answer.
		public static void AnswerDialogs(Action action, DialogResult answer, Action<Form> seen)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					if (f.Modal && f.Visible)
					{
						if (seen != null)
							seen(f);
						f.DialogResult = answer;
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
		}

		// Keeps the values of a registry key and puts them back afterwards (values added meanwhile are
		// removed); the names and values given (name, value, name, value...) are set first, null removes one.
		public sealed class RegistryValues : IDisposable
		{
			readonly RegistryKey hive;
			readonly string key;
			readonly Dictionary<string, KeyValuePair<object, RegistryValueKind>> old = new Dictionary<string, KeyValuePair<object, RegistryValueKind>>();

			public RegistryValues(RegistryKey hive, string key, params object[] namesandvalues)
			{
				this.hive = hive;
				this.key = key;
				using (RegistryKey rk = hive.CreateSubKey(key))
				{
					foreach (string name in rk.GetValueNames())
						old[name] = new KeyValuePair<object, RegistryValueKind>(rk.GetValue(name), rk.GetValueKind(name));
					for (int i = 0; i < namesandvalues.Length; i += 2)
					{
						if (namesandvalues[i + 1] != null)
							rk.SetValue((string)namesandvalues[i], namesandvalues[i + 1]);
						else if (rk.GetValue((string)namesandvalues[i]) != null)
							rk.DeleteValue((string)namesandvalues[i]);
					}
				}
			}

			public void Dispose()
			{
				using (RegistryKey rk = hive.CreateSubKey(key))
				{
					foreach (string name in rk.GetValueNames())
					{
						if (!old.ContainsKey(name))
							rk.DeleteValue(name);
					}
					foreach (KeyValuePair<string, KeyValuePair<object, RegistryValueKind>> kv in old)
						rk.SetValue(kv.Key, kv.Value.Key, kv.Value.Value);
				}
			}
		}
	}
}
