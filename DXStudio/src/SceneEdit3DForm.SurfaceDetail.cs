/*
 * Event handlers for the surface-detail (ISO) and landscape texture-painting controls, plus the
 * alignment toolbar of the 3D scene editor. Nearly every paint control change ends in a call to
 * SetPaintData. Sliders, swatches and channel toggles also tick the matching mode checkbox, unless
 * systemchanging is set. Opening the paint popups switches the display action through GoSDPaint or
 * GoTexturePaint, and each align or space button forwards to one Do… method. A nested helper
 * exposes the MemPack header as an Xml string.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using DevComponents.DotNetBar;
using DXSDK = AxDXStudioPlayerDLLLib; //A managed interface to DXStudio

namespace DXStudio
{
    public partial class SceneEdit3DForm : SceneEditBaseForm
    {
        #region ISO and Landscape UI Events

        //ISO
        private void checkBoxSDBillboard_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            SetPaintData();
        }

        //ISO
        private void valueSliderSDBillboardType_ValueChanged(object sender, EventArgs e)
        {
            // Moving the billboard type slider ticks the billboard checkbox only when
            // systemchanging is false; SetPaintData runs either way.
            if (!systemchanging)
                checkBoxSDBillboard.Checked = true;

            SetPaintData();
        }

        //ISO
        private void checkBoxSDMesh_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            SetPaintData();
        }

        //ISO
        private void comboBoxSDMeshIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern for the mesh: picking a mesh index ticks checkBoxSDMesh unless
            // systemchanging is set.
            if (!systemchanging)
                checkBoxSDMesh.Checked = true;

            SetPaintData();
        }

        //ISO
        private void textBoxSDMeshSize_InputTextChanged(object sender)
        {
            SetPaintData();
        }

        //ISO
        private void textBoxSDMeshRotation_InputTextChanged(object sender)
        {
            SetPaintData();
        }

        //ISO
        private void checkBoxSDEraser_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            SetPaintData();
        }

        //ISO
        private void buttonItemSD_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            GoSDPaint();
        }

        //ISO
        private void checkBoxSDBillboard_Click(object sender, EventArgs e)
        {
            // Handles Click as well as the CheckedChanged handler above; both only call
            // SetPaintData.
            SetPaintData();
        }

        //Landscape
        private void valueSliderPaintEraserDiameter_ValueChanged(object sender, EventArgs e)
        {
            // Despite its Landscape tag, this slider ticks checkBoxSDEraser, the same checkbox the
            // ISO eraser handler uses.
            if (!systemchanging)
                checkBoxSDEraser.Checked = true;

            SetPaintData();
        }

        //Landscape
        private void checkBoxPaintMapAlpha_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            SetPaintData();
        }

        //Landscape
        private void valueSliderPaintMapAlphaDiameter_ValueChanged(object sender, EventArgs e)
        {
            // Any change to the map alpha diameter, index, colour or channels selects texture-map
            // painting by ticking checkBoxPaintMap, unless systemchanging is set.
            if (!systemchanging)
                checkBoxPaintMap.Checked = true;

            SetPaintData();
        }

        //Landscape
        private void valueSliderPaintMapAlphaIndex_ValueChanged(object sender, EventArgs e)
        {
            if (!systemchanging)
                checkBoxPaintMap.Checked = true;

            SetPaintData();
        }

        //Landscape
        private void colorSwatchPaintCol_ColorChanged(object sender, EventArgs e)
        {
            if (!systemchanging)
                checkBoxPaintMap.Checked = true;

            SetPaintData();
        }

        //Landscape
        private void checkBoxPaintChannelColor_Click(object sender, EventArgs e)
        {
            if (!systemchanging)
                checkBoxPaintMap.Checked = true;

            SetPaintData();
        }

        //Landscape
        private void checkBoxPaintChannelAlpha_Click(object sender, EventArgs e)
        {
            if (!systemchanging)
                checkBoxPaintMap.Checked = true;

            SetPaintData();
        }

        //Landscape
        private void buttonPaint_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            GoTexturePaint();
        }

        //Landscape
        private void buttonPaint_Click(object sender, EventArgs e)
        {
            // Unlike GoTexturePaint, this runs regardless of systemchanging. It always switches to
            // PaintTexture and ticks checkBoxPaintMap if it is clear.
            SetAction(DisplayAction.PaintTexture);

            if (!checkBoxPaintMap.Checked)
                checkBoxPaintMap.Checked = true;
        }

        /// <summary>
        /// The SD mode combo refreshes paint data on both Click and SelectedIndexChanged.
        /// </summary>
        private void comboBoxSDMode_Click(object sender, EventArgs e)
        {
            SetPaintData();
        }

        private void GoSDPaint()
        {
            // Does nothing at all while systemchanging is set. Otherwise it switches to PaintSD
            // and, when none of billboard, eraser or mesh is ticked, ticks billboard so the brush
            // has a mode.
            if (!systemchanging)
            {
                SetAction(DisplayAction.PaintSD);
                if (!checkBoxSDBillboard.Checked && !checkBoxSDEraser.Checked && !checkBoxSDMesh.Checked)
                    checkBoxSDBillboard.Checked = true;
            }
        }

        private void GoTexturePaint()
        {
            // Same guard as GoSDPaint. It enters PaintTexture and makes sure checkBoxPaintMap is
            // ticked.
            if (!systemchanging)
            {
                SetAction(DisplayAction.PaintTexture);

                if (!checkBoxPaintMap.Checked)
                    checkBoxPaintMap.Checked = true;
            }
        }


        private void comboBoxSDMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetPaintData();
        }

        /// <summary>
        /// Each align, centre and space button below forwards to one Do… method for its axis, with
        /// no checks or state changes here.
        /// </summary>
        private void buttonAlignMinimumX_Click(object sender, EventArgs e)
        {
            DoAlignXMinimums();
        }

        private void buttonAlignMinimumY_Click(object sender, EventArgs e)
        {
            DoAlignYMinimums();
        }

        private void buttonAlignMinimumZ_Click(object sender, EventArgs e)
        {
            DoAlignZMinimums();
        }

        private void buttonAlignCenterX_Click(object sender, EventArgs e)
        {
            DoAlignXCentres();
        }

        private void buttonAlignCenterY_Click(object sender, EventArgs e)
        {
            DoAlignYCentres();
        }

        private void buttonAlignCenterZ_Click(object sender, EventArgs e)
        {
            DoAlignZCentres();
        }

        private void buttonAlignMaximumX_Click(object sender, EventArgs e)
        {
            DoAlignXMaximums();
        }

        private void buttonAlignMaximumY_Click(object sender, EventArgs e)
        {
            DoAlignYMaximums();
        }

        private void buttonAlignMaximumZ_Click(object sender, EventArgs e)
        {
            DoAlignZMaximums();
        }

        private void buttonAlignAxisCenterX_Click(object sender, EventArgs e)
        {
            DoCentreX();
        }

        private void buttonAlignAxisCenterY_Click(object sender, EventArgs e)
        {
            DoCentreY();
        }

        private void buttonAlignAxisCenterZ_Click(object sender, EventArgs e)
        {
            DoCentreZ();
        }

        private void buttonSpaceX_Click(object sender, EventArgs e)
        {
            DoSpaceX();
        }

        private void buttonSpaceY_Click(object sender, EventArgs e)
        {
            DoSpaceY();
        }

        private void buttonSpaceZ_Click(object sender, EventArgs e)
        {
            DoSpaceZ();
        }
        
        /// <summary>
        /// The From/To sliders bound billboard size, mesh size and mesh rotation. Each change only
        /// calls SetPaintData and, unlike the sliders above, ticks no checkbox.
        /// </summary>
        private void valueSliderSDBillboardSizeFrom_ValueChanged(object sender, EventArgs e)
        {
            SetPaintData();
        }

        private void valueSliderSDBillboardSizeTo_ValueChanged(object sender, EventArgs e)
        {
            SetPaintData();
        }

        private void valueSliderSDMeshSizeFrom_ValueChanged(object sender, EventArgs e)
        {
            SetPaintData();
        }

        private void valueSliderSDMeshSizeTo_ValueChanged(object sender, EventArgs e)
        {
            SetPaintData();
        }

        private void valueSliderSDMeshRotFrom_ValueChanged(object sender, EventArgs e)
        {
            SetPaintData();
        }

        private void valueSliderSDMeshRotTo_ValueChanged(object sender, EventArgs e)
        {
            SetPaintData();
        }

        #endregion

        /// <summary>
        /// Adapter over the owning form. Xml reads and writes se.MemPack.Header directly on each
        /// access and keeps no copy of its own.
        /// </summary>
        private class Scene3DFilterContext
        {
            private SceneEdit3DForm se;

            public Scene3DFilterContext(SceneEdit3DForm thisse)
            {
                this.se = thisse;
            }

            public string Xml
            {
                get
                {
                    return se.MemPack.Header;
                }
                set
                {
                    se.MemPack.Header = value;
                }
            }
        }
    }
}
