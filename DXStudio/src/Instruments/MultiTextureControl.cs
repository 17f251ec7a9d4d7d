/*
 * Keeps one MultiTexture and its editor in step, in both directions. Link fills the controls from
 * mt while systemchanging is set, so the change events the fills raise reach Commit and return at
 * once. Each edit by the user runs Commit, which copies every control's value back into mt, not
 * just the one that changed, and then raises ValueChanged. mt must be set before Link is called,
 * or the controls keep their old values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio.Instruments
{
	/// <summary>
	/// Edits one additional texture map of a material: its image, how it combines with the maps
	/// below it, its opacity and the texture coordinate channels it uses. Every change is
	/// written into mt at once and raises ValueChanged.
	/// </summary>
	public class MultiTextureControl : System.Windows.Forms.UserControl
	{
		public MultiTexture mt;

		public event EventHandler ValueChanged;

		private ResourcePickerControl resourcePickerTexture;
		private System.Windows.Forms.ComboBox comboBoxCombine;
		private DXStudio.Gadgets.ValueSliderControl valueSliderOpacity;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerChannel;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerChannelAlpha;
		/// <summary>
		/// Set only inside Link, so Commit ignores the events raised while the controls are filled.
		/// </summary>
		private bool systemchanging;

		public MultiTextureControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Offers the mesh's, scene's and document's images, then shows mt.
		/// </summary>
		public void Link(ObjectDef3D od)
		{
			systemchanging = true;
			if (od != null)
			{
				// A null od leaves the picker's list of images as it was.
				resourcePickerTexture.Link(od);
			}
			if (mt != null)
			{
				resourcePickerTexture.Resource = mt.src;
				// The combo's item order is taken as the enum's numbering, so index 2 ("Multiply")
				// stands for (MultiTextureCombine)2.
				comboBoxCombine.SelectedIndex = (int)mt.combine;
				// mt.opacity runs from 0 to 1 and the slider from 0 to 100: 0.35 shows as 35.
				valueSliderOpacity.Value = mt.opacity * 100f;
				valueSpinnerChannel.Value = mt.channel;
				valueSpinnerChannelAlpha.Value = mt.channelalpha;
			}
			systemchanging = false;
		}

		private void Commit(object sender, EventArgs e)
		{
			if (systemchanging || mt == null)
				return;
			mt.src = resourcePickerTexture.Resource;
			// SelectedIndex is -1 when nothing is picked, and mt.combine then keeps its value.
			if (comboBoxCombine.SelectedIndex >= 0)
				mt.combine = (MultiTextureCombine)comboBoxCombine.SelectedIndex;
			mt.opacity = valueSliderOpacity.Value / 100f;
			mt.channel = (int)valueSpinnerChannel.Value;
			mt.channelalpha = (int)valueSpinnerChannelAlpha.Value;
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}

		private void InitializeComponent()
		{
			Label label1 = new Label();
			Label label2 = new Label();
			Label label3 = new Label();
			Label label4 = new Label();
			Label label5 = new Label();
			this.resourcePickerTexture = new ResourcePickerControl();
			this.comboBoxCombine = new System.Windows.Forms.ComboBox();
			this.valueSliderOpacity = new DXStudio.Gadgets.ValueSliderControl();
			this.valueSpinnerChannel = new DXStudio.Gadgets.ValueSpinnerControl();
			this.valueSpinnerChannelAlpha = new DXStudio.Gadgets.ValueSpinnerControl();
			this.SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new Point(8, 10);
			label1.Text = "Texture:";
			this.resourcePickerTexture.Filter = ResourcePickerControl.ResourceFilter.Images;
			this.resourcePickerTexture.AllowNone = true;
			this.resourcePickerTexture.Location = new Point(100, 6);
			this.resourcePickerTexture.Size = new Size(260, 22);
			this.resourcePickerTexture.ResourceChanged += new EventHandler(this.Commit);
			label2.AutoSize = true;
			label2.Location = new Point(8, 102);
			label2.Text = "Combine:";
			this.comboBoxCombine.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxCombine.Items.AddRange(new object[] { "None", "Normal", "Multiply", "Lighten", "Darken" });
			this.comboBoxCombine.Location = new Point(100, 98);
			this.comboBoxCombine.Size = new Size(120, 21);
			this.comboBoxCombine.SelectedIndexChanged += new EventHandler(this.Commit);
			label3.AutoSize = true;
			label3.Location = new Point(8, 132);
			label3.Text = "Opacity (%):";
			this.valueSliderOpacity.Min = 0F;
			this.valueSliderOpacity.Max = 100F;
			this.valueSliderOpacity.Location = new Point(100, 126);
			this.valueSliderOpacity.Size = new Size(260, 28);
			this.valueSliderOpacity.ValueChanged += new EventHandler(this.Commit);
			label4.AutoSize = true;
			label4.Location = new Point(8, 166);
			label4.Text = "UV Channel:";
			this.valueSpinnerChannel.Min = 0F;
			this.valueSpinnerChannel.Max = 7F;
			this.valueSpinnerChannel.DecimalPlaces = 0;
			this.valueSpinnerChannel.UseChanging = false;
			this.valueSpinnerChannel.Location = new Point(100, 162);
			this.valueSpinnerChannel.Size = new Size(54, 20);
			this.valueSpinnerChannel.ValueChanged += new EventHandler(this.Commit);
			label5.AutoSize = true;
			label5.Location = new Point(170, 166);
			label5.Text = "Alpha UV Channel:";
			this.valueSpinnerChannelAlpha.Min = 0F;
			this.valueSpinnerChannelAlpha.Max = 7F;
			this.valueSpinnerChannelAlpha.DecimalPlaces = 0;
			this.valueSpinnerChannelAlpha.UseChanging = false;
			this.valueSpinnerChannelAlpha.Location = new Point(280, 162);
			this.valueSpinnerChannelAlpha.Size = new Size(54, 20);
			this.valueSpinnerChannelAlpha.ValueChanged += new EventHandler(this.Commit);
			this.Controls.AddRange(new Control[] { label1, this.resourcePickerTexture, label2, this.comboBoxCombine, label3, this.valueSliderOpacity, label4, this.valueSpinnerChannel, label5, this.valueSpinnerChannelAlpha });
			this.Size = new Size(370, 190);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
