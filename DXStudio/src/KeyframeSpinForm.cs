/*
 * Dialog that collects settings for a spin over a time span: start time, duration, axis, number of
 * axis rotations, reverse and relative. Callers read them through the read-only properties, which
 * read the controls live. On load it seeds the spinners from the owning EditSequencesForm, and a
 * start-time handler keeps the duration limit inside the sequence length.
 */
namespace DXStudio
{
    using DXStudio.Gadgets;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class KeyframeSpinForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components;
        private ValueSpinnerControl valueSpinnerAxisRotations;
        private ValueSpinnerControl valueSpinnerStartTime;
        private ValueSpinnerControl valueSpinnerDuration;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private Label label1;
        private Label label2;
        private ComboBox comboBoxAxis;
        private Label label4;
        private CheckBox checkBoxRelative;
        private CheckBox checkBoxReverse;
        private Label labelAxis;
        /// <summary>
        /// Owning editor whose duration, edittime and is3d are read on load and on each start-time
        /// change, so it must be non-null by then.
        /// </summary>
        EditSequencesForm ek;

        public float StartTime
        {
            get
            {
                return valueSpinnerStartTime.Value;
            }
        }

        public float Duration
        {
            get
            {               
                return valueSpinnerDuration.Value;
            }
        }

        /// <summary>
        /// Maps combo index 0, 1 or 2 to X, Y or Z; any other index, including the -1 set for
        /// non-3D sequences, falls back to X.
        /// </summary>
        public Axis Axis
        {
            get
            {
                switch(comboBoxAxis.SelectedIndex)
                {
                    case 0:
                        return Axis.X;
                    case 1:
                        return Axis.Y;
                    case 2:
                        return Axis.Z;
                }
                return Axis.X;
            }
        }

        public float AxisRotations
        {
            get
            {
                return valueSpinnerAxisRotations.Value;
            }
        }

        public bool Reverse
        {
            get
            {
                return checkBoxReverse.Checked;
            }
        }

        public bool Relative
        {
            get
            {
                return checkBoxRelative.Checked;
            }
        }

        public KeyframeSpinForm(EditSequencesForm thisek)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            ek = thisek;
        }


        private void KeyframeSpin_Load(object sender, System.EventArgs e)
        {
            // With sequence duration 10 and edit time 4, start defaults to 4, duration's max
            // becomes 6 and duration defaults to 6, so the span runs to the sequence end.
            valueSpinnerStartTime.Max = ek.duration;
            valueSpinnerStartTime.Value = ek.edittime;
            valueSpinnerDuration.Max = ek.duration - valueSpinnerStartTime.Value;
            valueSpinnerDuration.Value = valueSpinnerDuration.Max;

            if(ek.is3d)
            {
                // Index 1 makes Y the default axis for 3D sequences.
                comboBoxAxis.SelectedIndex = 1;
            }
            else
            {
                // Without 3D the axis choice is cleared and disabled, so Axis reports X.
                comboBoxAxis.SelectedIndex = -1;
                comboBoxAxis.Enabled = false;
                labelAxis.Enabled = false;
            }
        }

        /// <summary>
        /// Shrinks or grows the duration limit so start plus duration cannot pass the sequence end;
        /// the duration value itself is not reassigned here.
        /// </summary>
        private void valueSpinnerStartTime_ValueChanged(object sender, System.EventArgs e)
        {
            valueSpinnerDuration.Max = ek.duration - valueSpinnerStartTime.Value;
        }
    }
}
