/*
 * Lists the id attribute of each particledef child of the linked world's package root, behind a
 * "[none]" entry when AllowNone is set. Both Link and AllowNone rebuild the list, reading the
 * selection before clearing it and putting it back afterwards. The SelParticle setter matches ids
 * without regard to case and appends an id the list lacks. All these fills run with systemchanging
 * set, so SelParticleChanged fires only for the user's picks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;

namespace DXStudio.Instruments
{
	/// <summary>
	/// Picks one of the scene's particle definitions (particledef ids), or none when AllowNone is
	/// set. SelParticleChanged is raised when the user picks, not when SelParticle is set.
	/// </summary>
	public class ParticlePickerControl : UserControl
	{
		/// <summary>
		/// Only shown; at index 0 the getter reads it as empty.
		/// </summary>
		private const string NoneText = "[none]";

		private WorldBase world;
		private bool allownone;
		private bool systemchanging;
		private ComboBox comboBoxParticle;

		[Description("Fires when the selected particle changes."), Category("Action")]
		public event EventHandler SelParticleChanged;

		public ParticlePickerControl()
		{
			comboBoxParticle = new ComboBox();
			comboBoxParticle.Dock = DockStyle.Top;
			comboBoxParticle.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxParticle.SelectedIndexChanged += new EventHandler(comboBoxParticle_SelectedIndexChanged);
			Controls.Add(comboBoxParticle);
			Height = comboBoxParticle.Height;
		}

		public bool AllowNone
		{
			get { return allownone; }
			set
			{
				allownone = value;
				RefreshParticles();
			}
		}

		/// <summary>
		/// The picked particledef id; empty for none.
		/// </summary>
		public string SelParticle
		{
			get
			{
				if (comboBoxParticle.SelectedItem == null) return string.Empty;
				if (allownone && comboBoxParticle.SelectedIndex == 0) return string.Empty;
				return comboBoxParticle.SelectedItem.ToString();
			}
			set
			{
				systemchanging = true;
				int index = -1;
				// value must not be null, as its Length is read.
				if (allownone && value.Length == 0)
				{
					index = 0;
				}
				// Stops at the first match, comparing in lower case: "Smoke" selects "smoke". When
				// index 0 was already chosen for none, the loop doesn't run.
				for (int i = 0; i < comboBoxParticle.Items.Count && index < 0; i++)
				{
					if (comboBoxParticle.Items[i].ToString().ToLower() == value.ToLower())
						index = i;
				}
				// A particle the list doesn't hold yet is shown as it is.
				if (index < 0 && value.Length > 0)
				{
					// With an empty value and no none entry, index stays -1 and the selection is
					// cleared.
					index = comboBoxParticle.Items.Add(value);
				}
				comboBoxParticle.SelectedIndex = index;
				systemchanging = false;
			}
		}

		public void Link(WorldBase w)
		{
			world = w;
			RefreshParticles();
		}

		private void RefreshParticles()
		{
			// Read before Clear, which empties the selection.
			string sel = SelParticle;
			systemchanging = true;
			comboBoxParticle.BeginUpdate();
			comboBoxParticle.Items.Clear();
			if (allownone) comboBoxParticle.Items.Add(NoneText);
			if (world != null && world.pck != null)
			{
				XPathNodeIterator it = world.pck.Root.CreateNavigator().Select("child::particledef");
				while (it.MoveNext())
				{
					// An element without an id adds an empty item, which then reads as an empty
					// SelParticle.
					comboBoxParticle.Items.Add(it.Current.GetAttribute("id", ""));
				}
			}
			comboBoxParticle.EndUpdate();
			systemchanging = false;
			SelParticle = sel;
		}

		private void comboBoxParticle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (systemchanging) return;
			if (SelParticleChanged != null) SelParticleChanged(this, e);
		}
	}
}
