/*
 * Builds square height maps with particle deposition, fault formation or midpoint displacement,
 * shows them as greyscale previews, and writes the result into a scene's terrain resource. Spinner
 * handlers copy each control value into a num* field, and the generators read those fields and
 * terrainSize. Preview, Generate and OK all go through GenerateTerrain. The chosen generator fills
 * terrain, then NormalizeTerrain, ScaleTerrain and SaveHeightMap turn it into the bit bitmap and
 * PNG bytes in ms, and the old preview moves to a thumbnail. OK needs Link to have been called
 * first, and it stores ms as hm.png, with the settings, in the selected terrain's resource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Xml;

namespace DXStudio
{
    /// <summary>
    /// Dialog that builds a square height map with one of three generators and previews it as a
    /// greyscale bitmap. The generators read the num* fields, which the spinner handlers keep in
    /// sync.
    /// </summary>
    public class TerrainGeneratorForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets the generator defaults in the fields and then copies them into the spinners.
        /// InitializeComponent has to run first, because every control touched here is created
        /// there.
        /// </summary>
        public TerrainGeneratorForm()
        {
            this.InitializeComponent();
            this.image_1 = null;
            this.image_2 = null;
            this.image_3 = null;
            // Defaults: 60 jumps, a peak walk every 75 particles, 1 to 255 particles per jump,
            // caldera 0.4 and roughness 0.3. Fault formation uses 128 faults falling from 255 to
            // 1, smoothing weight 0.33 after every third fault, and a final scale of 200.
            this.numJumps = 60;
            this.maxTerrainSize = 255;
            this.minTerrainSize = 0;
            this.numPeakWalk = 75;
            this.numMinParticles = 1;
            this.numMaxParticles = 255;
            this.numCaldera = 0.4f;
            this.numRough = 0.3f;
            this.numIterations = 128;
            this.numMaxDelta = 255;
            this.numMinDelta = 1;
            this.numIterationPerFilter = 3;
            this.numFilter = 0.33f;
            this.numScale = 200;
            // Setting SelectedIndex raises SelectedIndexChanged, which places and shows the
            // particle group. The fields are set before the spinners so that the spinners display
            // them.
            this.cbModeSelect.SelectedIndex = 0;
            // terrainSize is not set here, so the spinner shows the field's initial 64.
            this.vsTerrainSize.Value = this.terrainSize;
            this.vsPartJumps.Value = this.numJumps;
            this.vsPeakWalk.Value = this.numPeakWalk;
            this.vsMaxPart.Value = this.numMaxParticles;
            this.vsMinPart.Value = this.numMinParticles;
            this.vsCaldera.Value = this.numCaldera;
            this.vsRough.Value = this.numRough;
            this.vsIterations.Value = this.numIterations;
            this.vsMaxDelta.Value = this.numMaxDelta;
            this.vsMinDelta.Value = this.numMinDelta;
            this.vsIterPerFilter.Value = this.numIterationPerFilter;
            this.vsFilter.Value = this.numFilter;
            this.vsScale.Value = this.numScale;
            this.vsMinTerrainSize.Value = this.minTerrainSize;
            this.vsMaxTerrainSize.Value = this.maxTerrainSize;
        }
        /// <summary>
        /// Stores the editor that btnOK writes into. Without a Link call se stays null and OK
        /// writes nothing.
        /// </summary>
        public void Link(SceneEdit3DForm se)
        {
            this.se = se;
        }
        private void TerrainGeneratorForm_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The upper bound is exclusive. Random.Next throws if min exceeds max.
        /// </summary>
        private int RangedRandom(int min, int max)
        {
            return this.random.Next(min, max);
        }
        /// <summary>
        /// Both bounds are truncated toward zero, and the upper one is exclusive: (-8.5, 8.5)
        /// yields -8 to 7.
        /// </summary>
        private int RangedRandom(float min, float max)
        {
            return this.random.Next((int)min, (int)max);
        }
        /// <summary>
        /// DX_T_GEN and a SelectedIndex of -1 match no branch, so they generate nothing and leave
        /// bit as it was.
        /// </summary>
        private void GenerateTerrain(TerrainGeneratorForm.TERRAIN_TYPE e)
        {
            // Maps the combo box index, through the enum, to a generator. Each generator replaces
            // terrain, bit and the contents of ms, and pushes the previous preview into the
            // thumbnail.
            TerrainGeneratorForm.TERRAIN_TYPE terrain_type_ = e;
            if (terrain_type_ != TerrainGeneratorForm.TERRAIN_TYPE.PARTICLE_DEPOSITION)
            {
                if (terrain_type_ != TerrainGeneratorForm.TERRAIN_TYPE.FAULT_FORMATION)
                {
                    if (terrain_type_ == TerrainGeneratorForm.TERRAIN_TYPE.MIDPOINT_DISPLACEMENT)
                    {
                        this.MakeMidpointDisplacement(this.numRough, this.numScale);
                    }
                }
                else
                {
                    this.MakeFaultFormation(this.numIterations, this.numMaxDelta, this.numMinDelta, this.numIterationPerFilter, this.numFilter, this.numScale);
                }
            }
            else
            {
                // MakeParticleDeposition reads the particle range and the scale from the fields
                // rather than from these arguments. Of this list, only jumps, peakWalk and caldera
                // shape the result.
                this.MakeParticleDeposition(this.numJumps, this.numPeakWalk, this.numMaxParticles, this.numMaxParticles, this.numCaldera, this.numScale);
            }
        }
        /// <summary>
        /// Each pass drags heights along its own direction. Rows are therefore run both ways and
        /// then columns both ways, which balances the smear.
        /// </summary>
        private void FilterHeightField(float filter)
        {
            // Rows left to right: row i starts at terrainSize * i and steps by 1.
            for (int i = 0; i < this.terrainSize; i++)
            {
                this.FilterHeightBand(this.terrain, this.terrainSize * i, 1, this.terrainSize, filter);
            }
            for (int i = 0; i < this.terrainSize; i++)
            {
                // Rows right to left: each pass starts at the last cell of row i and steps back by
                // 1. With size 4, row 2 visits 11, 10, 9, 8.
                this.FilterHeightBand(this.terrain, this.terrainSize * i + this.terrainSize - 1, -1, this.terrainSize, filter);
            }
            for (int i = 0; i < this.terrainSize; i++)
            {
                // Columns top to bottom: each pass starts at column i in row 0 and steps a whole
                // row. With size 4, column 1 visits 1, 5, 9, 13.
                this.FilterHeightBand(this.terrain, i, this.terrainSize, this.terrainSize, filter);
            }
            for (int i = 0; i < this.terrainSize; i++)
            {
                // Columns bottom to top: each pass starts in the last row and steps back a row.
                // With size 4, column 1 visits 13, 9, 5, 1.
                this.FilterHeightBand(this.terrain, this.terrainSize * (this.terrainSize - 1) + i, -this.terrainSize, this.terrainSize, filter);
            }
        }
        /// <summary>
        /// Smooths in one direction along a row or column. Each value is blended with the already
        /// smoothed value before it: new = filter * previous + (1 - filter) * current. With filter
        /// 0.33, previous 10 and current 4 the result is 5.98. The first element never changes.
        /// start + (count - 1) * stride must lie inside the array.
        /// </summary>
        private void FilterHeightBand(float[] band, int start, int stride, int count, float filter)
        {
            // num is the offset from start of the cell being blended. num2 carries the value just
            // written, so each smoothed result feeds the next step. The loop makes count - 1 steps
            // because the first cell only supplies the starting value.
            int num = stride;
            float num2 = band[start];
            for (int i = 0; i < count - 1; i++)
            {
                band[start + num] = filter * num2 + (1.0f - filter) * band[start + num];
                num2 = band[start + num];
                num += stride;
            }
        }
        /// <summary>
        /// Rescales heights to 0..1: with a minimum of 2 and a maximum of 10, a height of 6 becomes
        /// 0.5. A flat map is left unchanged, which avoids a division by zero.
        /// </summary>
        private void NormalizeTerrain()
        {
            // soFar tracks the maximum and soFar2 the minimum. Both start at the first cell, so
            // the scan begins at index 1.
            float soFar = this.terrain[0];
            float soFar2 = this.terrain[0];
            for (int i = 1; i < this.terrainSize * this.terrainSize; i++)
            {
                // A new maximum cannot also be a new minimum, because both start at terrain[0], so
                // the else-if misses nothing.
                if (this.terrain[i] > soFar)
                {
                    soFar = this.terrain[i];
                }
                else if (this.terrain[i] < soFar2)
                {
                    soFar2 = this.terrain[i];
                }
            }
            if (soFar <= soFar2)
            {
                return;
            }
            float num = soFar - soFar2;
            for (int i = 0; i < this.terrainSize * this.terrainSize; i++)
            {
                // Subtracting the minimum before dividing sends the lowest cell to exactly 0 and
                // the highest to exactly 1.
                this.terrain[i] = (this.terrain[i] - soFar2) / num;
            }
        }
        /// <summary>
        /// After NormalizeTerrain this maps heights to 0..scale. SaveHeightMap clamps at 255, so a
        /// scale above 255 flattens the highest areas.
        /// </summary>
        private void ScaleTerrain(float scale)
        {
            // Multiplies each cell in place with no clamp. With scale 200, a normalised 0.5
            // becomes 100 and 1 becomes 200.
            for (int i = 0; i < this.terrainSize * this.terrainSize; i++)
            {
                this.terrain[i] *= scale;
            }
        }
        private void SaveHeightMap()
        {
            Color color = default(Color);
            // A new Bitmap is made on each call and kept in bit. The previous one stays referenced
            // by whichever picture box still shows it.
            this.bit = new Bitmap(this.terrainSize, this.terrainSize);
            for (int i = 0; i < this.terrainSize; i++)
            {
                for (int j = 0; j < this.terrainSize; j++)
                {
                    // Floors and then clamps to a grey level of 0..255: 200.7 becomes 200,
                    // anything above 255 becomes 255 and negatives become 0.
                    int num = (int)Math.Floor((double)this.terrain[j + i * this.terrainSize]);
                    if (num < 0)
                    {
                        num = 0;
                    }
                    if (num > 255)
                    {
                        num = 255;
                    }
                    // Equal red, green and blue give a grey, where brighter means higher.
                    color = Color.FromArgb(num, num, num);
                    this.bit.SetPixel(i, j, color);
                }
            }
            // The stream is reused, so it is emptied first.
            this.ms.SetLength(0);
            // These PNG bytes are what btnOK stores as hm.png, so the resource gets the last
            // generated map and never an imported image.
            this.bit.Save(this.ms, System.Drawing.Imaging.ImageFormat.Png);
        }
        private void MakeMidpointDisplacement(float rough, float scale)
        {
            // num is the cell step and is halved each pass. num2 is the noise amplitude: it starts
            // at half the size and is multiplied by 2^-rough each pass. With size 64 and rough 0.3
            // it goes 32, about 26, about 21.
            int num = this.terrainSize;
            float num2 = (float)num / 2f;
            // num3 is the per-pass amplitude factor 2^-rough. It is about 0.81 for rough 0.3.
            // Rough 0 gives 1, so the noise never shrinks, and rough 1 gives 0.5, so it halves
            // each pass.
            float num3 = (float)Math.Pow(2.0, (double)(-1f * rough));
            // Midpoints and neighbour indices wrap with % terrainSize, so opposite edges match and a
            // size that is not a power of two stays inside the grid.
            this.terrain = new float[this.terrainSize * this.terrainSize];
            this.terrain[0] = 0f;
            // The step halves until it reaches 0, so size 64 runs seven passes with steps 64, 32,
            // 16, 8, 4, 2 and 1.
            while (num > 0)
            {
                // Diamond step: each cell centre gets the mean of its four corners plus noise.
                for (int i = 0; i < this.terrainSize; i += num)
                {
                    for (int j = 0; j < this.terrainSize; j += num)
                    {
                        // num4 and num5 are the far corner and num6 and num7 the centre, all
                        // wrapped. On the first pass with size 64 and step 64, num4 and num5 wrap
                        // to 0, so the centre (32, 32) averages four copies of cell 0.
                        int num4 = (i + num) % this.terrainSize;
                        int num5 = (j + num) % this.terrainSize;
                        int num6 = (i + num / 2) % this.terrainSize;
                        int num7 = (j + num / 2) % this.terrainSize;
                        // The noise comes from the float RangedRandom: with num2 at 32 it ranges
                        // from -16 to 15. Once num2 falls below 2, both bounds truncate to 0 and
                        // Random.Next(0, 0) returns 0, so no noise is added after that.
                        this.terrain[num6 + num7 * this.terrainSize] = (this.terrain[i + j * this.terrainSize] + this.terrain[num4 + j * this.terrainSize] + this.terrain[i + num5 * this.terrainSize] + this.terrain[num4 + num5 * this.terrainSize]) / 4f + this.RangedRandom(-num2 / 2f, num2 / 2f);
                    }
                }
                // Square step: each top and left edge midpoint averages its two corners, this
                // cell's centre and the centre of the neighbouring cell across that edge. It reads
                // those centres, so it has to run after the diamond step.
                for (int i = 0; i < this.terrainSize; i += num)
                {
                    for (int j = 0; j < this.terrainSize; j += num)
                    {
                        int num4 = (i + num) % this.terrainSize;
                        int num5 = (j + num) % this.terrainSize;
                        int num6 = (i + num / 2) % this.terrainSize;
                        int num7 = (j + num / 2) % this.terrainSize;
                        // num8 and num9 are half a step back, wrapped, which reaches the centre of
                        // the cell to the left or above. With size 64, step 16 and i = 0, num8 is
                        // 56.
                        int num8 = (i - num / 2 + this.terrainSize) % this.terrainSize;
                        int num9 = (j - num / 2 + this.terrainSize) % this.terrainSize;
                        // Top edge midpoint (num6, j): its two corners along the row, the centre
                        // of the cell above at (num6, num9), and this cell's centre.
                        this.terrain[num6 + j * this.terrainSize] = (this.terrain[i + j * this.terrainSize] + this.terrain[num4 + j * this.terrainSize] + this.terrain[num6 + num9 * this.terrainSize] + this.terrain[num6 + num7 * this.terrainSize]) / 4f + this.RangedRandom(-num2 / 2f, num2 / 2f);
                        // Left edge midpoint (i, num7): the two corners down the column, the
                        // centre of the cell to the left at (num8, num7), and this cell's centre.
                        this.terrain[i + num7 * this.terrainSize] = (this.terrain[i + j * this.terrainSize] + this.terrain[i + num5 * this.terrainSize] + this.terrain[num8 + num7 * this.terrainSize] + this.terrain[num6 + num7 * this.terrainSize]) / 4f + this.RangedRandom(-num2 / 2f, num2 / 2f);
                    }
                }
                // Step and amplitude shrink together, so finer cells get smaller noise.
                num /= 2;
                num2 *= num3;
            }
            // Normalising discards the absolute heights built above, so only their shape and the
            // scale decide the output.
            this.NormalizeTerrain();
            this.ScaleTerrain(scale);
            this.SaveHeightMap();
            // The previous preview moves to the pbImage1 thumbnail before the new bitmap replaces
            // it. Reversing these steps would show the new map in both places.
            this.image_1 = this.pbPreview.Image;
            this.pbImage1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbImage1.Image = this.pbPreview.Image;
            this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPreview.Image = this.bit;
        }
        private void MakeFaultFormation(int iterations, int maxDelta, int minDelta, int iterationsPerFilter, float filter, float scale)
        {
            // Starts from a flat map with every cell at 0.
            this.terrain = new float[this.terrainSize * this.terrainSize];
            for (int i = 0; i < this.terrainSize * this.terrainSize; i++)
            {
                this.terrain[i] = 0f;
            }
            for (int i = 0; i < iterations; i++)
            {
                // The displacement falls linearly from maxDelta toward minDelta. Multiplying
                // before dividing keeps integer precision. With 255, 1 and 128 iterations the
                // values are 255 at i=0, 128 at i=64 and 3 at i=127. With iterations at 0 the loop
                // never runs, so there is no division by zero.
                int num = maxDelta - (maxDelta - minDelta) * i / iterations;
                // First point of the fault line, (num2, num3), drawn from 0 to terrainSize - 1.
                int num2 = this.random.Next(this.terrainSize);
                int num3 = this.random.Next(this.terrainSize);
                int j;
                int k;
                // The second point is redrawn until it differs from the first, which gives a real
                // line. A one-cell grid has no second point, so this needs terrainSize of at least
                // 2.
                do
                {
                    j = this.random.Next(this.terrainSize);
                    k = this.random.Next(this.terrainSize);
                }
                while (j == num2 && k == num3);
                // Direction of the fault line. It is taken before j and k are reused as loop
                // counters.
                int num4 = j - num2;
                int num5 = k - num3;
                j = 0;
                while (j < this.terrainSize)
                {
                    k = 0;
                    while (k < this.terrainSize)
                    {
                        // Offset of the cell from the first point. j is x and k is y, matching the
                        // index j + terrainSize * k.
                        int num6 = j - num2;
                        int num7 = k - num3;
                        // Cross product of (cell - a) and (b - a). A positive value puts the cell
                        // on one fixed side of the line, and only those cells rise. Cells on the
                        // line stay put.
                        int num8 = num6 * num5 - num4 * num7;
                        // Example: a at (0, 0) and b at (0, 2) give direction (0, 2). Cell (1, 1)
                        // gives 1 * 2 - 0 * 1 = 2, so every cell with x above 0 rises and column
                        // 0, on the line, stays put.
                        if (num8 > 0)
                        {
                            // Each cell on the raised side gains this fault's displacement, so
                            // early faults add the largest steps.
                            this.terrain[j + this.terrainSize * k] += (float)num;
                        }
                        k++;
                    }
                    j++;
                }
                // Smooths after every iterationsPerFilter faults, starting with the first. A value
                // of 0 turns smoothing off and also avoids a modulo by zero.
                if (iterationsPerFilter != 0 && i % iterationsPerFilter == 0)
                {
                    // With the default of 3, faults 0, 3, 6 and so on are each followed by a
                    // smoothing pass.
                    this.FilterHeightField(filter);
                }
            }
            // Normalising before scaling makes the final range 0..scale, whatever the
            // displacements added up to.
            this.NormalizeTerrain();
            this.ScaleTerrain(scale);
            this.SaveHeightMap();
            this.image_1 = this.pbPreview.Image;
            this.pbImage1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbImage1.Image = this.pbPreview.Image;
            this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPreview.Image = this.bit;
        }
        private void MakeParticleDeposition(float jumps, float peakWalk, float minParticles, float maxParticle, float caldera, float scale)
        {
            // Neighbour offsets in pairs: array2 holds dx and array4 holds dy for all eight
            // neighbours. terrainSize - 1 stands for -1, because every use takes the sum modulo
            // terrainSize.
            int[] array = new int[]
            {
                0,
                1,
                0,
                0,
                1,
                1,
                0,
                0
            };
            array[3] = this.terrainSize - 1;
            array[6] = this.terrainSize - 1;
            array[7] = this.terrainSize - 1;
            int[] array2 = array;
            int[] array3 = new int[]
            {
                1,
                0,
                0,
                0,
                0,
                1,
                0,
                1
            };
            array3[2] = this.terrainSize - 1;
            array3[4] = this.terrainSize - 1;
            array3[6] = this.terrainSize - 1;
            int[] array4 = array3;
            this.terrain = new float[this.terrainSize * this.terrainSize];
            // array5 holds the flood-fill state of each cell for the caldera step, and it is
            // cleared at the start of each jump.
            int[] array5 = new int[this.terrainSize * this.terrainSize];
            for (int i = 0; i < this.terrainSize * this.terrainSize; i++)
            {
                this.terrain[i] = 0f;
            }
            // One jump drops a pile of particles around one random point. The float count is
            // compared directly, so 60.5 would give 61 jumps.
            for (int i = 0; i < jumps; i++)
            {
                // num and num2 are the drop point. num3 and num4 start at that same point as the
                // peak candidate.
                int num = this.random.Next(this.terrainSize);
                int num2 = this.random.Next(this.terrainSize);
                int num3 = num;
                int num4 = num2;
                // Draws a count from numMinParticles up to, but not including, numMaxParticles.
                // Random.Next throws if min exceeds max, and the two particle handlers keep that
                // from happening.
                int num5 = this.RangedRandom((int)this.numMinParticles, (int)this.numMaxParticles);
                for (int j = 0; j < num5; j++)
                {
                    // Every peakWalk particles, counting from the first, the drop point steps to a
                    // random neighbour and wraps at the edges. A value of 0 keeps the drop point
                    // fixed.
                    if (peakWalk != 0f && (float)j % peakWalk == 0f)
                    {
                        int num6 = this.random.Next(8);
                        // The extra terrainSize keeps the sum non-negative before the modulo. For
                        // example, x = 0 with offset terrainSize - 1 lands on terrainSize - 1.
                        num = (num + array2[num6] + this.terrainSize) % this.terrainSize;
                        num2 = (num2 + array4[num6] + this.terrainSize) % this.terrainSize;
                    }
                    // The particle lands on the drop point first and rolls from there.
                    this.terrain[num + num2 * this.terrainSize]++;
                    // num7 and num8 follow the rolling particle, and num9 stays 0 while it is
                    // still moving.
                    int num7 = num;
                    int num8 = num2;
                    int num9 = 0;
                    // The particle rolls one unit at a time onto a neighbour that is more than one
                    // unit lower, until no such neighbour remains. Each scan starts at a random
                    // neighbour index so that no direction is favoured.
                    while (num9 == 0)
                    {
                        num9 = 1;
                        // Random start index for the neighbour scan.
                        int num10 = this.random.Next();
                        int k;
                        for (k = 0; k < 8; k++)
                        {
                            // Neighbour coordinates wrap at the edges. No extra terrainSize is
                            // needed here because every offset is non-negative.
                            int num11 = (num7 + array2[(k + num10) % 8]) % this.terrainSize;
                            int num12 = (num8 + array4[(k + num10) % 8]) % this.terrainSize;
                            // With the current cell at 5, a neighbour at 3 is taken but one at 4
                            // is not, since 4 + 1 is not below 5.
                            if (this.terrain[num11 + num12 * this.terrainSize] + 1f < this.terrain[num7 + num8 * this.terrainSize])
                            {
                                // Moving one unit keeps the total amount of material unchanged,
                                // and the break restarts the scan from the new cell.
                                this.terrain[num11 + num12 * this.terrainSize]++;
                                this.terrain[num7 + num8 * this.terrainSize]--;
                                num7 = num11;
                                num8 = num12;
                                num9 = 0;
                                break;
                            }
                        }
                    }
                    // Tracks the highest cell that any particle of this jump settled on. That cell
                    // becomes the caldera centre.
                    if (this.terrain[num7 + this.terrainSize * num8] > this.terrain[num3 + this.terrainSize * num4])
                    {
                        num3 = num7;
                        num4 = num8;
                    }
                }
                // num13 is the height of the highest cell reached in this jump.
                float num13 = this.terrain[num3 + this.terrainSize * num4];
                // With caldera 0 the rim equals the peak, so nothing is mirrored. With caldera 1
                // the rim sits at 0.
                float num14 = num13 * (1f - caldera);
                for (int k = 0; k < this.terrainSize * this.terrainSize; k++)
                {
                    array5[k] = 0;
                }
                // The box starts as the single peak cell. num15 and num16 bound x, and minY and
                // num17 bound y.
                int num15 = num3;
                int num16 = num3;
                int minY = num4;
                int num17 = num4;
                // Flood fill from the peak. array5 holds 0 for unvisited, 1 for queued and 2 for
                // done. The box num15..num16 by minY..num17 is in unwrapped coordinates and may go
                // below zero or past the edge, so every read wraps it back into the grid.
                array5[num3 + this.terrainSize * num4] = 1;
                // num18 stays 1 only after a pass that mirrors nothing, which ends the fill.
                int num18 = 0;
                // The box is rescanned until a full pass mirrors no cell. Neighbours are queued
                // only around a mirrored cell, so the fill stops at cells outside the rim band.
                while (num18 == 0)
                {
                    num18 = 1;
                    // The box is copied before the pass. Cells queued outside it during this pass
                    // are scanned only on the next pass, which is another reason the loop repeats.
                    int num7 = num15;
                    int num8 = minY;
                    int num11 = num16;
                    int num12 = num17;
                    // num and num2 are reused here as the unwrapped scan position.
                    for (num = num7; num <= num11; num++)
                    {
                        for (num2 = num8; num2 <= num12; num2++)
                        {
                            num3 = (num + this.terrainSize) % this.terrainSize;
                            num4 = (num2 + this.terrainSize) % this.terrainSize;
                            if (array5[num3 + this.terrainSize * num4] == 1)
                            {
                                // Marking the cell done before the height test means each cell is
                                // examined once per jump, whether or not it is mirrored.
                                array5[num3 + this.terrainSize * num4] = 2;
                                // Cells from the caldera rim up to the peak height are mirrored
                                // about the rim: h becomes 2 * rim - h. With a peak of 20 and
                                // caldera 0.4 the rim is 12, so a cell at 15 drops to 9 and the
                                // peak itself to 4, which leaves a crater.
                                if (this.terrain[num3 + this.terrainSize * num4] > num14 && this.terrain[num3 + this.terrainSize * num4] <= num13)
                                {
                                    num18 = 0;
                                    this.terrain[num3 + this.terrainSize * num4] = 2f * num14 - this.terrain[num3 + this.terrainSize * num4];
                                    // Queues the right, left, lower and upper neighbours. Each
                                    // move wraps num3 or num4 and widens the box in unwrapped
                                    // coordinates when the neighbour lies past it. A cell at x 0
                                    // queues x terrainSize - 1 and sets num15 to -1.
                                    num3 = (num3 + 1) % this.terrainSize;
                                    if (array5[num3 + this.terrainSize * num4] == 0)
                                    {
                                        if (num + 1 > num16)
                                        {
                                            num16 = num + 1;
                                        }
                                        array5[num3 + this.terrainSize * num4] = 1;
                                    }
                                    // From x + 1, adding terrainSize - 2 lands on x - 1, wrapped.
                                    num3 = (num3 + this.terrainSize - 2) % this.terrainSize;
                                    if (array5[num3 + this.terrainSize * num4] == 0)
                                    {
                                        if (num - 1 < num15)
                                        {
                                            num15 = num - 1;
                                        }
                                        array5[num3 + this.terrainSize * num4] = 1;
                                    }
                                    // Resets x to this cell before the vertical neighbours are
                                    // queued.
                                    num3 = (num + this.terrainSize) % this.terrainSize;
                                    num4 = (num4 + 1) % this.terrainSize;
                                    if (array5[num3 + this.terrainSize * num4] == 0)
                                    {
                                        if (num2 + 1 > num17)
                                        {
                                            num17 = num2 + 1;
                                        }
                                        array5[num3 + this.terrainSize * num4] = 1;
                                    }
                                    num4 = (num4 + this.terrainSize - 2) % this.terrainSize;
                                    if (array5[num3 + this.terrainSize * num4] == 0)
                                    {
                                        if (num2 - 1 < minY)
                                        {
                                            minY = num2 - 1;
                                        }
                                        array5[num3 + this.terrainSize * num4] = 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // numCaldera also serves as the smoothing weight here.
            this.FilterHeightField(this.numCaldera);
            this.NormalizeTerrain();
            this.ScaleTerrain(this.numScale);
            this.SaveHeightMap();
            // The same preview hand-off as the other generators: the old image goes to the
            // thumbnail before bit is shown.
            this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImage1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.image_1 = this.pbPreview.Image;
            this.pbImage1.Image = this.pbPreview.Image;
            this.pbPreview.Image = this.bit;
        }
        private void vsPartJumps_ValueChanged(object sender, EventArgs e)
        {
            // Each spinner handler only copies its value into the field the generators read.
            // Nothing is generated until a button is pressed.
            this.numJumps = this.vsPartJumps.Value;
        }
        private void vsPeakWalk_ValueChanged(object sender, EventArgs e)
        {
            this.numPeakWalk = this.vsPeakWalk.Value;
        }
        private void vsMinPart_ValueChanged(object sender, EventArgs e)
        {
            this.numMinParticles = this.vsMinPart.Value;
            // Keeps min at or below max by raising max to min + 10. The max handler mirrors this.
            if (this.numMinParticles > this.numMaxParticles)
            {
                // With min raised to 300 while max is 255, max becomes 310.
                this.vsMaxPart.Value = this.numMinParticles + 10f;
                this.numMaxParticles = this.vsMaxPart.Value;
            }
        }
        private void vsMaxPart_ValueChanged(object sender, EventArgs e)
        {
            this.numMaxParticles = this.vsMaxPart.Value;
            // Mirror of the min handler: lowering max below min pulls min down to max - 10.
            if (this.numMaxParticles < this.numMinParticles)
            {
                // With max lowered to 0 while min is 1, min becomes -9. The particle count is then
                // drawn from -9 to -1, so each jump deposits nothing.
                this.vsMinPart.Value = this.numMaxParticles - 10f;
                this.numMinParticles = this.vsMinPart.Value;
            }
        }
        private void vsCaldera_ValueChanged(object sender, EventArgs e)
        {
            this.numCaldera = this.vsCaldera.Value;
        }
        private void vsScale_ValueChanged(object sender, EventArgs e)
        {
            this.numScale = this.vsScale.Value;
        }
        private void btPreview_Click(object sender, EventArgs e)
        {
            // Marks the map as freshly previewed, so the next Generate click does not rebuild it.
            this.hmSaved = true;
            // Preview uses the current mode and builds a new map on each click.
            this.GenerateTerrain((TerrainGeneratorForm.TERRAIN_TYPE)this.cbModeSelect.SelectedIndex);
            // bit stays null until the first generation that runs, for example while the selected
            // mode has no generator.
            if (this.bit != null)
            {
                this.pbPreview.Image = this.bit;
            }
        }
        /// <summary>
        /// A Generate click right after Preview keeps the previewed map and only clears the flag.
        /// Otherwise it builds a new map.
        /// </summary>
        private void btGenerate_Click(object sender, EventArgs e)
        {
            if (!this.hmSaved)
            {
                this.GenerateTerrain((TerrainGeneratorForm.TERRAIN_TYPE)this.cbModeSelect.SelectedIndex);
                return;
            }
            this.hmSaved = false;
        }
        private void vsTerrainSize_ValueChanged(object sender, EventArgs e)
        {
            // Takes effect at the next generation, when the terrain array is sized.
            this.terrainSize = (int)this.vsTerrainSize.Value;
        }
        private void cbModeSelect_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only this branch moves the particle and roughness groups onto the fault group's
            // spot. The other branches rely on it having run, which the constructor's
            // SelectedIndex = 0 ensures.
            if (this.cbModeSelect.SelectedIndex == 0)
            {
                this.gbParticleDeposition.Location = this.gbFaultFormation.Location;
                this.gbRough.Location = this.gbFaultFormation.Location;
                this.gbParticleDeposition.Visible = true;
                this.gbFaultFormation.Visible = false;
                this.gbRough.Visible = false;
                return;
            }
            if (this.cbModeSelect.SelectedIndex == 1)
            {
                this.gbFaultFormation.Visible = true;
                this.gbParticleDeposition.Visible = false;
                this.gbRough.Visible = false;
                return;
            }
            if (this.cbModeSelect.SelectedIndex == 2)
            {
                this.gbRough.Visible = true;
                this.gbParticleDeposition.Visible = false;
                this.gbFaultFormation.Visible = false;
            }
        }
        private void vsIterations_ValueChanged(object sender, EventArgs e)
        {
            // The int casts drop any fraction the spinner holds.
            this.numIterations = (int)this.vsIterations.Value;
        }
        private void vsMaxDelta_ValueChanged(object sender, EventArgs e)
        {
            this.numMaxDelta = (int)this.vsMaxDelta.Value;
        }
        private void vsMinDelta_ValueChanged(object sender, EventArgs e)
        {
            this.numMinDelta = (int)this.vsMinDelta.Value;
        }
        private void vsIterPerFilter_ValueChanged(object sender, EventArgs e)
        {
            this.numIterationPerFilter = (int)this.vsIterPerFilter.Value;
        }
        private void vsFilter_ValueChanged(object sender, EventArgs e)
        {
            this.numFilter = this.vsFilter.Value;
        }
        private void vsRough_ValueChanged(object sender, EventArgs e)
        {
            this.numRough = this.vsRough.Value;
        }
        private void pbPreview_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the preview square to match the square height map.
            this.pbPreview.Height = this.pbPreview.Width;
        }
        private void vsMinTerrainSize_ValueChanged(object sender, EventArgs e)
        {
            this.minTerrainSize = (int)this.vsMinTerrainSize.Value;
        }
        private void vsMaxTerrainSize_ValueChanged(object sender, EventArgs e)
        {
            this.maxTerrainSize = (int)this.vsMaxTerrainSize.Value;
        }
        private void btExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Bitmap File (*.bmp)|*.bmp";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            // The && skips the dialog when the preview is empty, so nothing is written.
            if (this.pbPreview.Image != null && saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Stream stream;
                // OpenFile opens the chosen file for writing.
                if ((stream = saveFileDialog.OpenFile()) != null)
                {
                    // Writes whatever the preview shows, generated or imported, as a BMP.
                    this.pbPreview.Image.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                    // Closing the stream flushes the BMP and releases the file.
                    stream.Close();
                }
            }
        }
        private void btImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = "bmp";
            openFileDialog.Filter = "Bitmap Files (*.bmp)|*.bmp";
            // The dialog result is not checked, and the FileNames test below takes its place.
            // Multiselect is left at its default of off, so the loop sees at most one file.
            openFileDialog.ShowDialog();
            // A cancelled dialog leaves FileNames empty. The imported image only replaces the
            // preview and terrain keeps its values, so Export writes the imported image.
            if (openFileDialog.FileNames.Length > 0)
            {
                foreach (string fileName in openFileDialog.FileNames)
                {
                    // Image.FromFile keeps the file open for as long as the image is alive.
                    System.Drawing.Image image = System.Drawing.Image.FromFile(fileName); 
                    this.pbPreview.SizeMode = PictureBoxSizeMode.StretchImage;
                    // Only the preview changes. pbImage1, bit, terrain and ms keep their previous
                    // contents.
                    this.pbPreview.Image = image;
                }
            }
        }
        /// <summary>
        /// Writes the height map into the selected terrain object's terrain resource, as the
        /// terrain panel does: hm.png and the generation settings, keeping the resource's
        /// textures and features. A terrain without a resource gets "&lt;id&gt;.dxterrain". With
        /// nothing generated yet, a map is generated first.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty ms means nothing has been generated yet. If the selected mode has no
            // generator, ms stays empty and the method returns below.
            if (this.ms.Length == 0)
            {
                this.GenerateTerrain((TerrainGeneratorForm.TERRAIN_TYPE)this.cbModeSelect.SelectedIndex);
            }
            if (this.se == null || this.ms.Length == 0)
            {
                return;
            }
            // The first selected object must be a terrain, and the type test ignores case.
            ObjectInfo oi = this.se.SceneWorld.SelectionInfo(0);
            if (oi == null || oi.type.ToLower() != "hbterrain")
            {
                Utils.ShowMessageBox("Select the terrain object to write the height map into.", "No Terrain Selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Finds the object's XML node in the scene pack by its id attribute.
            XmlNode n = XmlRW.FastGetNode(this.se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
            if (n == null)
            {
                return;
            }
            string resname = XmlRW.GetAString(n, "terraindef");
            if (resname.Length == 0)
            {
                resname = oi.id + ".dxterrain";
                // The new name is written back on the object, so the next OK finds the same
                // resource.
                XmlRW.SetAString(n, "terraindef", resname);
            }
            // Remembers which resource this dialog last wrote.
            this.oldDefName = resname;
            MemoryPack memPack = new MemoryPack();
            // The existing resource is loaded so its other entries are kept. If it is missing or
            // does not load, a new pack with a dxterrain header is started instead.
            MemoryPackEntry old = this.se.MemPack.Find(resname);
            if (old == null || !memPack.LoadFromFile(old.Data))
            {
                memPack = new MemoryPack();
                memPack.Header = "<dxterrain version='2.3.47'/>";
            }
            // The heightmap prop is created only when absent, and after that only its value is
            // set, so repeated OK clicks add no extra props.
            XmlNode hmprop = XmlRW.FastGetNode(memPack.Root, "child::prop[attribute::id=\"heightmap\"]");
            if (hmprop == null)
            {
                hmprop = memPack.Root.OwnerDocument.CreateElement("prop");
                memPack.Root.AppendChild(hmprop);
                XmlRW.SetAString(hmprop, "id", "heightmap");
                XmlRW.SetAString(hmprop, "type", "string");
            }
            XmlRW.SetAString(hmprop, "value", "hm.png");
            // settings and generation are found or created the same way, so each setting is
            // rewritten in place.
            XmlNode settings = XmlRW.FastGetNode(memPack.Root, "child::settings");
            if (settings == null)
            {
                settings = memPack.Root.OwnerDocument.CreateElement("settings");
                memPack.Root.AppendChild(settings);
            }
            XmlNode gen = XmlRW.FastGetNode(settings, "child::generation");
            if (gen == null)
            {
                gen = memPack.Root.OwnerDocument.CreateElement("generation");
                settings.AppendChild(gen);
            }
            // Records every generation setting, including the selected mode and the height limits
            // from the min and max spinners, so the resource keeps how its map was made.
            XmlRW.SetAInt(gen, "terrainSize", this.terrainSize);
            XmlRW.SetAFloat(gen, "numJumps", this.numJumps);
            XmlRW.SetAFloat(gen, "numPeakWalk", this.numPeakWalk);
            XmlRW.SetAFloat(gen, "numMinParticles", this.numMinParticles);
            XmlRW.SetAFloat(gen, "numMaxParticles", this.numMaxParticles);
            XmlRW.SetAFloat(gen, "numCaldera", this.numCaldera);
            XmlRW.SetAFloat(gen, "numRough", this.numRough);
            XmlRW.SetAInt(gen, "numIterations", this.numIterations);
            XmlRW.SetAInt(gen, "numMaxDelta", this.numMaxDelta);
            XmlRW.SetAInt(gen, "numMinDelta", this.numMinDelta);
            XmlRW.SetAInt(gen, "numIterationsPerFilter", this.numIterationPerFilter);
            XmlRW.SetAFloat(gen, "numFilter", this.numFilter);
            XmlRW.SetAFloat(gen, "numScale", this.numScale);
            XmlRW.SetAInt(gen, "selectedAlgo", this.cbModeSelect.SelectedIndex);
            XmlRW.SetAInt(gen, "minHeight", this.minTerrainSize);
            XmlRW.SetAInt(gen, "maxHeight", this.maxTerrainSize);
            memPack.CommitChanges("Init", false);
            // hm.png is removed and added again, so the entry holds the current bytes of ms.
            // ToArray copies them, so later generations do not change what was stored.
            memPack.Remove("hm.png");
            memPack.AddFile("hm.png", this.ms.ToArray());
            memPack.CommitChanges("Files Added", false);
            byte[] b;
            // The finished pack is serialised to bytes and stored under resname in the scene pack
            // in place of the earlier entry.
            memPack.SaveToFile(out b);
            this.se.MemPack.Remove(resname);
            this.se.MemPack.AddFile(resname, b);
            // Called last, once the scene pack holds the new resource.
            this.se.ChangedDoc("Generate Terrain");
        }
        /// <summary>
        /// components holds the designer components. The controls themselves are disposed by
        /// base.Dispose through the control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. Spinner ranges: terrain size 2 to 100000, iterations 0 to 256, filter 0
        /// to 1, scale 0 to 1000, height limits 0 to 255. The particle and roughness groups start
        /// at x 536, mostly past the 558-wide panel, until the mode handler moves them. btGenerate
        /// is created and added after btPreview.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DXStudio.Gadgets.GroupPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pbImage1 = new System.Windows.Forms.PictureBox();
            this.lbGeneration = new System.Windows.Forms.Label();
            this.lbTerrainSize = new System.Windows.Forms.Label();
            this.vsTerrainSize = new DXStudio.Gadgets.ValueSpinnerControl();
            this.lbMinTerrainSize = new System.Windows.Forms.Label();
            this.lbMaxTerrainSize = new System.Windows.Forms.Label();
            this.lbScale = new System.Windows.Forms.Label();
            this.gbParticleDeposition = new System.Windows.Forms.GroupBox();
            this.lbMaxPartJumps = new System.Windows.Forms.Label();
            this.lbMinPartJumps = new System.Windows.Forms.Label();
            this.lbPartJumps = new System.Windows.Forms.Label();
            this.lbCaldera = new System.Windows.Forms.Label();
            this.lbPeakWalk = new System.Windows.Forms.Label();
            this.vsPeakWalk = new DXStudio.Gadgets.ValueSpinnerControl();
            this.vsCaldera = new DXStudio.Gadgets.ValueSpinnerControl();
            this.vsPartJumps = new DXStudio.Gadgets.ValueSpinnerControl();
            this.vsMinPart = new DXStudio.Gadgets.ValueSpinnerControl();
            this.vsMaxPart = new DXStudio.Gadgets.ValueSpinnerControl();
            this.gbRough = new System.Windows.Forms.GroupBox();
            this.lbRough = new System.Windows.Forms.Label();
            this.vsRough = new DXStudio.Gadgets.ValueSpinnerControl();
            this.gbFaultFormation = new System.Windows.Forms.GroupBox();
            this.lbFilter = new System.Windows.Forms.Label();
            this.lbMaxDelta = new System.Windows.Forms.Label();
            this.lbMinDelta = new System.Windows.Forms.Label();
            this.lbIterPerFilter = new System.Windows.Forms.Label();
            this.lbIterations = new System.Windows.Forms.Label();
            this.vsIterations = new DXStudio.Gadgets.ValueSpinnerControl();
            this.vsMaxDelta = new DXStudio.Gadgets.ValueSpinnerControl();
            this.vsMinDelta = new DXStudio.Gadgets.ValueSpinnerControl();
            this.vsIterPerFilter = new DXStudio.Gadgets.ValueSpinnerControl();
            this.vsFilter = new DXStudio.Gadgets.ValueSpinnerControl();
            this.btExport = new System.Windows.Forms.Button();
            this.btImport = new System.Windows.Forms.Button();
            this.vsMaxTerrainSize = new DXStudio.Gadgets.ValueSpinnerControl();
            this.vsMinTerrainSize = new DXStudio.Gadgets.ValueSpinnerControl();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.cbModeSelect = new System.Windows.Forms.ComboBox();
            this.btPreview = new System.Windows.Forms.Button();
            this.vsScale = new DXStudio.Gadgets.ValueSpinnerControl();
            this.panelEx1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage1)).BeginInit();
            this.gbParticleDeposition.SuspendLayout();
            this.gbRough.SuspendLayout();
            this.gbFaultFormation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Controls.Add(this.btnCancel);
            this.panelEx1.Controls.Add(this.btnOK);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(582, 362);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(495, 327);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(414, 327);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupPanel1.Controls.Add(this.pictureBox2);
            this.groupPanel1.Controls.Add(this.pbImage1);
            this.groupPanel1.Controls.Add(this.lbGeneration);
            this.groupPanel1.Controls.Add(this.lbTerrainSize);
            this.groupPanel1.Controls.Add(this.vsTerrainSize);
            this.groupPanel1.Controls.Add(this.lbMinTerrainSize);
            this.groupPanel1.Controls.Add(this.lbMaxTerrainSize);
            this.groupPanel1.Controls.Add(this.lbScale);
            this.groupPanel1.Controls.Add(this.gbParticleDeposition);
            this.groupPanel1.Controls.Add(this.gbRough);
            this.groupPanel1.Controls.Add(this.gbFaultFormation);
            this.groupPanel1.Controls.Add(this.btExport);
            this.groupPanel1.Controls.Add(this.btImport);
            this.groupPanel1.Controls.Add(this.vsMaxTerrainSize);
            this.groupPanel1.Controls.Add(this.vsMinTerrainSize);
            this.groupPanel1.Controls.Add(this.pbPreview);
            this.groupPanel1.Controls.Add(this.cbModeSelect);
            this.groupPanel1.Controls.Add(this.btPreview);
            this.groupPanel1.Controls.Add(this.vsScale);
            this.groupPanel1.Location = new System.Drawing.Point(12, 12);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(558, 309);
            this.groupPanel1.TabIndex = 8;
            this.groupPanel1.TabStop = false;
            this.groupPanel1.Text = "Settings";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(468, 210);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(83, 72);
            this.pictureBox2.TabIndex = 30;
            this.pictureBox2.TabStop = false;
            // 
            // pbImage1
            // 
            this.pbImage1.Location = new System.Drawing.Point(468, 133);
            this.pbImage1.Name = "pbImage1";
            this.pbImage1.Size = new System.Drawing.Size(83, 72);
            this.pbImage1.TabIndex = 29;
            this.pbImage1.TabStop = false;
            // 
            // lbGeneration
            // 
            this.lbGeneration.AutoSize = true;
            this.lbGeneration.Location = new System.Drawing.Point(22, 22);
            this.lbGeneration.Name = "lbGeneration";
            this.lbGeneration.Size = new System.Drawing.Size(50, 13);
            this.lbGeneration.TabIndex = 28;
            this.lbGeneration.Text = "Algorithm";
            // 
            // lbTerrainSize
            // 
            this.lbTerrainSize.AutoSize = true;
            this.lbTerrainSize.Location = new System.Drawing.Point(268, 22);
            this.lbTerrainSize.Name = "lbTerrainSize";
            this.lbTerrainSize.Size = new System.Drawing.Size(63, 13);
            this.lbTerrainSize.TabIndex = 27;
            this.lbTerrainSize.Text = "Terrain Size";
            // 
            // vsTerrainSize
            // 
            this.vsTerrainSize.AutoSize = true;
            this.vsTerrainSize.DecimalPlaces = 0;
            this.vsTerrainSize.IgnoreDecimalPlaces = 0;
            this.vsTerrainSize.Location = new System.Drawing.Point(334, 20);
            this.vsTerrainSize.Margin = new System.Windows.Forms.Padding(0);
            this.vsTerrainSize.Max = 100000;
            this.vsTerrainSize.Min = 2;
            this.vsTerrainSize.Name = "vsTerrainSize";
            this.vsTerrainSize.Size = new System.Drawing.Size(128, 20);
            this.vsTerrainSize.TabIndex = 20;
            this.vsTerrainSize.UseChanging = false;
            this.vsTerrainSize.Value = 1;
            this.vsTerrainSize.ValueChanged += new System.EventHandler(this.vsTerrainSize_ValueChanged);
            // 
            // lbMinTerrainSize
            // 
            this.lbMinTerrainSize.AutoSize = true;
            this.lbMinTerrainSize.Location = new System.Drawing.Point(22, 279);
            this.lbMinTerrainSize.Name = "lbMinTerrainSize";
            this.lbMinTerrainSize.Size = new System.Drawing.Size(83, 13);
            this.lbMinTerrainSize.TabIndex = 26;
            this.lbMinTerrainSize.Text = "Min Terrain Size";
            // 
            // lbMaxTerrainSize
            // 
            this.lbMaxTerrainSize.AutoSize = true;
            this.lbMaxTerrainSize.Location = new System.Drawing.Point(22, 250);
            this.lbMaxTerrainSize.Name = "lbMaxTerrainSize";
            this.lbMaxTerrainSize.Size = new System.Drawing.Size(86, 13);
            this.lbMaxTerrainSize.TabIndex = 25;
            this.lbMaxTerrainSize.Text = "Max Terrain Size";
            // 
            // lbScale
            // 
            this.lbScale.AutoSize = true;
            this.lbScale.Location = new System.Drawing.Point(22, 228);
            this.lbScale.Name = "lbScale";
            this.lbScale.Size = new System.Drawing.Size(34, 13);
            this.lbScale.TabIndex = 24;
            this.lbScale.Text = "Scale";
            // 
            // gbParticleDeposition
            // 
            this.gbParticleDeposition.Controls.Add(this.lbMaxPartJumps);
            this.gbParticleDeposition.Controls.Add(this.lbMinPartJumps);
            this.gbParticleDeposition.Controls.Add(this.lbPartJumps);
            this.gbParticleDeposition.Controls.Add(this.lbCaldera);
            this.gbParticleDeposition.Controls.Add(this.lbPeakWalk);
            this.gbParticleDeposition.Controls.Add(this.vsPeakWalk);
            this.gbParticleDeposition.Controls.Add(this.vsCaldera);
            this.gbParticleDeposition.Controls.Add(this.vsPartJumps);
            this.gbParticleDeposition.Controls.Add(this.vsMinPart);
            this.gbParticleDeposition.Controls.Add(this.vsMaxPart);
            this.gbParticleDeposition.Location = new System.Drawing.Point(536, 22);
            this.gbParticleDeposition.Name = "gbParticleDeposition";
            this.gbParticleDeposition.Size = new System.Drawing.Size(249, 163);
            this.gbParticleDeposition.TabIndex = 23;
            this.gbParticleDeposition.TabStop = false;
            this.gbParticleDeposition.Text = "Particle Deposition";
            // 
            // lbMaxPartJumps
            // 
            this.lbMaxPartJumps.AutoSize = true;
            this.lbMaxPartJumps.Location = new System.Drawing.Point(6, 130);
            this.lbMaxPartJumps.Name = "lbMaxPartJumps";
            this.lbMaxPartJumps.Size = new System.Drawing.Size(98, 13);
            this.lbMaxPartJumps.TabIndex = 24;
            this.lbMaxPartJumps.Text = "Max Particle Jumps";
            // 
            // lbMinPartJumps
            // 
            this.lbMinPartJumps.AutoSize = true;
            this.lbMinPartJumps.Location = new System.Drawing.Point(6, 101);
            this.lbMinPartJumps.Name = "lbMinPartJumps";
            this.lbMinPartJumps.Size = new System.Drawing.Size(95, 13);
            this.lbMinPartJumps.TabIndex = 23;
            this.lbMinPartJumps.Text = "Min Particle Jumps";
            // 
            // lbPartJumps
            // 
            this.lbPartJumps.AutoSize = true;
            this.lbPartJumps.Location = new System.Drawing.Point(6, 76);
            this.lbPartJumps.Name = "lbPartJumps";
            this.lbPartJumps.Size = new System.Drawing.Size(75, 13);
            this.lbPartJumps.TabIndex = 22;
            this.lbPartJumps.Text = "Particle Jumps";
            // 
            // lbCaldera
            // 
            this.lbCaldera.AutoSize = true;
            this.lbCaldera.Location = new System.Drawing.Point(6, 50);
            this.lbCaldera.Name = "lbCaldera";
            this.lbCaldera.Size = new System.Drawing.Size(43, 13);
            this.lbCaldera.TabIndex = 21;
            this.lbCaldera.Text = "Caldera";
            // 
            // lbPeakWalk
            // 
            this.lbPeakWalk.AutoSize = true;
            this.lbPeakWalk.Location = new System.Drawing.Point(6, 26);
            this.lbPeakWalk.Name = "lbPeakWalk";
            this.lbPeakWalk.Size = new System.Drawing.Size(60, 13);
            this.lbPeakWalk.TabIndex = 20;
            this.lbPeakWalk.Text = "Peak Walk";
            // 
            // vsPeakWalk
            // 
            this.vsPeakWalk.AutoSize = true;
            this.vsPeakWalk.DecimalPlaces = 0;
            this.vsPeakWalk.IgnoreDecimalPlaces = 0;
            this.vsPeakWalk.Location = new System.Drawing.Point(103, 26);
            this.vsPeakWalk.Margin = new System.Windows.Forms.Padding(0);
            this.vsPeakWalk.Max = 3.402823E+38F;
            this.vsPeakWalk.Min = -3.402823E+38F;
            this.vsPeakWalk.Name = "vsPeakWalk";
            this.vsPeakWalk.Size = new System.Drawing.Size(137, 20);
            this.vsPeakWalk.TabIndex = 1;
            this.vsPeakWalk.UseChanging = false;
            this.vsPeakWalk.Value = 0F;
            this.vsPeakWalk.ValueChanged += new System.EventHandler(this.vsPeakWalk_ValueChanged);
            // 
            // vsCaldera
            // 
            this.vsCaldera.AutoSize = true;
            this.vsCaldera.DecimalPlaces = 0;
            this.vsCaldera.IgnoreDecimalPlaces = 0;
            this.vsCaldera.Location = new System.Drawing.Point(103, 50);
            this.vsCaldera.Margin = new System.Windows.Forms.Padding(0);
            this.vsCaldera.Max = 3.402823E+38F;
            this.vsCaldera.Min = -3.402823E+38F;
            this.vsCaldera.Name = "vsCaldera";
            this.vsCaldera.Size = new System.Drawing.Size(137, 20);
            this.vsCaldera.TabIndex = 0;
            this.vsCaldera.UseChanging = false;
            this.vsCaldera.Value = 0F;
            this.vsCaldera.ValueChanged += new System.EventHandler(this.vsCaldera_ValueChanged);
            // 
            // vsPartJumps
            // 
            this.vsPartJumps.AutoSize = true;
            this.vsPartJumps.DecimalPlaces = 0;
            this.vsPartJumps.IgnoreDecimalPlaces = 0;
            this.vsPartJumps.Location = new System.Drawing.Point(103, 76);
            this.vsPartJumps.Margin = new System.Windows.Forms.Padding(0);
            this.vsPartJumps.Max = 3.402823E+38F;
            this.vsPartJumps.Min = -3.402823E+38F;
            this.vsPartJumps.Name = "vsPartJumps";
            this.vsPartJumps.Size = new System.Drawing.Size(137, 20);
            this.vsPartJumps.TabIndex = 2;
            this.vsPartJumps.UseChanging = false;
            this.vsPartJumps.Value = 0F;
            this.vsPartJumps.ValueChanged += new System.EventHandler(this.vsPartJumps_ValueChanged);
            // 
            // vsMinPart
            // 
            this.vsMinPart.AutoSize = true;
            this.vsMinPart.DecimalPlaces = 0;
            this.vsMinPart.IgnoreDecimalPlaces = 0;
            this.vsMinPart.Location = new System.Drawing.Point(103, 101);
            this.vsMinPart.Margin = new System.Windows.Forms.Padding(0);
            this.vsMinPart.Max = 3.402823E+38F;
            this.vsMinPart.Min = -3.402823E+38F;
            this.vsMinPart.Name = "vsMinPart";
            this.vsMinPart.Size = new System.Drawing.Size(137, 20);
            this.vsMinPart.TabIndex = 3;
            this.vsMinPart.UseChanging = false;
            this.vsMinPart.Value = 0F;
            this.vsMinPart.ValueChanged += new System.EventHandler(this.vsMinPart_ValueChanged);
            // 
            // vsMaxPart
            // 
            this.vsMaxPart.AutoSize = true;
            this.vsMaxPart.DecimalPlaces = 0;
            this.vsMaxPart.IgnoreDecimalPlaces = 0;
            this.vsMaxPart.Location = new System.Drawing.Point(103, 130);
            this.vsMaxPart.Margin = new System.Windows.Forms.Padding(0);
            this.vsMaxPart.Max = 3.402823E+38F;
            this.vsMaxPart.Min = -3.402823E+38F;
            this.vsMaxPart.Name = "vsMaxPart";
            this.vsMaxPart.Size = new System.Drawing.Size(137, 20);
            this.vsMaxPart.TabIndex = 4;
            this.vsMaxPart.UseChanging = false;
            this.vsMaxPart.Value = 0F;
            this.vsMaxPart.ValueChanged += new System.EventHandler(this.vsMaxPart_ValueChanged);
            // 
            // gbRough
            // 
            this.gbRough.Controls.Add(this.lbRough);
            this.gbRough.Controls.Add(this.vsRough);
            this.gbRough.Location = new System.Drawing.Point(536, 191);
            this.gbRough.Name = "gbRough";
            this.gbRough.Size = new System.Drawing.Size(249, 163);
            this.gbRough.TabIndex = 22;
            this.gbRough.TabStop = false;
            this.gbRough.Text = "Midpoint Displacement";
            // 
            // lbRough
            // 
            this.lbRough.AutoSize = true;
            this.lbRough.Location = new System.Drawing.Point(6, 26);
            this.lbRough.Name = "lbRough";
            this.lbRough.Size = new System.Drawing.Size(61, 13);
            this.lbRough.TabIndex = 25;
            this.lbRough.Text = "Roughness";
            // 
            // vsRough
            // 
            this.vsRough.AutoSize = true;
            this.vsRough.DecimalPlaces = 2;
            this.vsRough.IgnoreDecimalPlaces = 0;
            this.vsRough.Location = new System.Drawing.Point(103, 26);
            this.vsRough.Margin = new System.Windows.Forms.Padding(0);
            this.vsRough.Max = 3.402823E+38F;
            this.vsRough.Min = -3.402823E+38F;
            this.vsRough.Name = "vsRough";
            this.vsRough.Size = new System.Drawing.Size(137, 20);
            this.vsRough.TabIndex = 16;
            this.vsRough.UseChanging = false;
            this.vsRough.Value = 0F;
            this.vsRough.ValueChanged += new System.EventHandler(this.vsRough_ValueChanged);
            // 
            // gbFaultFormation
            // 
            this.gbFaultFormation.Controls.Add(this.lbFilter);
            this.gbFaultFormation.Controls.Add(this.lbMaxDelta);
            this.gbFaultFormation.Controls.Add(this.lbMinDelta);
            this.gbFaultFormation.Controls.Add(this.lbIterPerFilter);
            this.gbFaultFormation.Controls.Add(this.lbIterations);
            this.gbFaultFormation.Controls.Add(this.vsIterations);
            this.gbFaultFormation.Controls.Add(this.vsMaxDelta);
            this.gbFaultFormation.Controls.Add(this.vsMinDelta);
            this.gbFaultFormation.Controls.Add(this.vsIterPerFilter);
            this.gbFaultFormation.Controls.Add(this.vsFilter);
            this.gbFaultFormation.Location = new System.Drawing.Point(16, 42);
            this.gbFaultFormation.Name = "gbFaultFormation";
            this.gbFaultFormation.Size = new System.Drawing.Size(249, 163);
            this.gbFaultFormation.TabIndex = 21;
            this.gbFaultFormation.TabStop = false;
            this.gbFaultFormation.Text = "Fault Formation";
            // 
            // lbFilter
            // 
            this.lbFilter.AutoSize = true;
            this.lbFilter.Location = new System.Drawing.Point(6, 122);
            this.lbFilter.Name = "lbFilter";
            this.lbFilter.Size = new System.Drawing.Size(29, 13);
            this.lbFilter.TabIndex = 19;
            this.lbFilter.Text = "Filter";
            // 
            // lbMaxDelta
            // 
            this.lbMaxDelta.AutoSize = true;
            this.lbMaxDelta.Location = new System.Drawing.Point(6, 95);
            this.lbMaxDelta.Name = "lbMaxDelta";
            this.lbMaxDelta.Size = new System.Drawing.Size(55, 13);
            this.lbMaxDelta.TabIndex = 18;
            this.lbMaxDelta.Text = "Max Delta";
            // 
            // lbMinDelta
            // 
            this.lbMinDelta.AutoSize = true;
            this.lbMinDelta.Location = new System.Drawing.Point(6, 72);
            this.lbMinDelta.Name = "lbMinDelta";
            this.lbMinDelta.Size = new System.Drawing.Size(52, 13);
            this.lbMinDelta.TabIndex = 17;
            this.lbMinDelta.Text = "Min Delta";
            // 
            // lbIterPerFilter
            // 
            this.lbIterPerFilter.AutoSize = true;
            this.lbIterPerFilter.Location = new System.Drawing.Point(6, 47);
            this.lbIterPerFilter.Name = "lbIterPerFilter";
            this.lbIterPerFilter.Size = new System.Drawing.Size(94, 13);
            this.lbIterPerFilter.TabIndex = 16;
            this.lbIterPerFilter.Text = "Iterations Per Filter";
            // 
            // lbIterations
            // 
            this.lbIterations.AutoSize = true;
            this.lbIterations.Location = new System.Drawing.Point(6, 22);
            this.lbIterations.Name = "lbIterations";
            this.lbIterations.Size = new System.Drawing.Size(50, 13);
            this.lbIterations.TabIndex = 15;
            this.lbIterations.Text = "Iterations";
            // 
            // vsIterations
            // 
            this.vsIterations.AutoSize = true;
            this.vsIterations.DecimalPlaces = 0;
            this.vsIterations.IgnoreDecimalPlaces = 0;
            this.vsIterations.Location = new System.Drawing.Point(103, 22);
            this.vsIterations.Margin = new System.Windows.Forms.Padding(0);
            this.vsIterations.Max = 256;
            this.vsIterations.Min = 0F;
            this.vsIterations.Name = "vsIterations";
            this.vsIterations.Size = new System.Drawing.Size(137, 20);
            this.vsIterations.TabIndex = 10;
            this.vsIterations.UseChanging = false;
            this.vsIterations.Value = 0F;
            this.vsIterations.ValueChanged += new System.EventHandler(this.vsIterations_ValueChanged);
            // 
            // vsMaxDelta
            // 
            this.vsMaxDelta.AutoSize = true;
            this.vsMaxDelta.DecimalPlaces = 0;
            this.vsMaxDelta.IgnoreDecimalPlaces = 0;
            this.vsMaxDelta.Location = new System.Drawing.Point(103, 95);
            this.vsMaxDelta.Margin = new System.Windows.Forms.Padding(0);
            this.vsMaxDelta.Max = 3.402823E+38F;
            this.vsMaxDelta.Min = -3.402823E+38F;
            this.vsMaxDelta.Name = "vsMaxDelta";
            this.vsMaxDelta.Size = new System.Drawing.Size(137, 20);
            this.vsMaxDelta.TabIndex = 11;
            this.vsMaxDelta.UseChanging = false;
            this.vsMaxDelta.Value = 0F;
            this.vsMaxDelta.ValueChanged += new System.EventHandler(this.vsMaxDelta_ValueChanged);
            // 
            // vsMinDelta
            // 
            this.vsMinDelta.AutoSize = true;
            this.vsMinDelta.DecimalPlaces = 0;
            this.vsMinDelta.IgnoreDecimalPlaces = 0;
            this.vsMinDelta.Location = new System.Drawing.Point(103, 72);
            this.vsMinDelta.Margin = new System.Windows.Forms.Padding(0);
            this.vsMinDelta.Max = 3.402823E+38F;
            this.vsMinDelta.Min = -3.402823E+38F;
            this.vsMinDelta.Name = "vsMinDelta";
            this.vsMinDelta.Size = new System.Drawing.Size(137, 20);
            this.vsMinDelta.TabIndex = 12;
            this.vsMinDelta.UseChanging = false;
            this.vsMinDelta.Value = 0F;
            this.vsMinDelta.ValueChanged += new System.EventHandler(this.vsMinDelta_ValueChanged);
            // 
            // vsIterPerFilter
            // 
            this.vsIterPerFilter.AutoSize = true;
            this.vsIterPerFilter.DecimalPlaces = 0;
            this.vsIterPerFilter.IgnoreDecimalPlaces = 0;
            this.vsIterPerFilter.Location = new System.Drawing.Point(103, 47);
            this.vsIterPerFilter.Margin = new System.Windows.Forms.Padding(0);
            this.vsIterPerFilter.Max = 3.402823E+38F;
            this.vsIterPerFilter.Min = -3.402823E+38F;
            this.vsIterPerFilter.Name = "vsIterPerFilter";
            this.vsIterPerFilter.Size = new System.Drawing.Size(137, 20);
            this.vsIterPerFilter.TabIndex = 13;
            this.vsIterPerFilter.UseChanging = false;
            this.vsIterPerFilter.Value = 0F;
            this.vsIterPerFilter.ValueChanged += new System.EventHandler(this.vsIterPerFilter_ValueChanged);
            // 
            // vsFilter
            // 
            this.vsFilter.AutoSize = true;
            this.vsFilter.DecimalPlaces = 2;
            this.vsFilter.IgnoreDecimalPlaces = 0;
            this.vsFilter.Location = new System.Drawing.Point(103, 122);
            this.vsFilter.Margin = new System.Windows.Forms.Padding(0);
            this.vsFilter.Max = 1F;
            this.vsFilter.Min = 0F;
            this.vsFilter.Name = "vsFilter";
            this.vsFilter.Size = new System.Drawing.Size(137, 20);
            this.vsFilter.TabIndex = 14;
            this.vsFilter.UseChanging = false;
            this.vsFilter.Value = 0F;
            this.vsFilter.ValueChanged += new System.EventHandler(this.vsFilter_ValueChanged);
            // 
            // btExport
            // 
            this.btExport.Location = new System.Drawing.Point(468, 50);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(89, 30);
            this.btExport.TabIndex = 20;
            this.btExport.Text = "Export";
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // btImport
            // 
            this.btImport.Location = new System.Drawing.Point(468, 97);
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(89, 30);
            this.btImport.TabIndex = 19;
            this.btImport.Text = "Import";
            this.btImport.UseVisualStyleBackColor = true;
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // vsMaxTerrainSize
            // 
            this.vsMaxTerrainSize.AutoSize = true;
            this.vsMaxTerrainSize.DecimalPlaces = 0;
            this.vsMaxTerrainSize.IgnoreDecimalPlaces = 0;
            this.vsMaxTerrainSize.Location = new System.Drawing.Point(119, 250);
            this.vsMaxTerrainSize.Margin = new System.Windows.Forms.Padding(0);
            this.vsMaxTerrainSize.Max = 255;
            this.vsMaxTerrainSize.Min = 0F;
            this.vsMaxTerrainSize.Name = "vsMaxTerrainSize";
            this.vsMaxTerrainSize.Size = new System.Drawing.Size(137, 20);
            this.vsMaxTerrainSize.TabIndex = 18;
            this.vsMaxTerrainSize.UseChanging = false;
            this.vsMaxTerrainSize.Value = 0F;
            this.vsMaxTerrainSize.ValueChanged += new System.EventHandler(this.vsMaxTerrainSize_ValueChanged);
            // 
            // vsMinTerrainSize
            // 
            this.vsMinTerrainSize.AutoSize = true;
            this.vsMinTerrainSize.DecimalPlaces = 0;
            this.vsMinTerrainSize.IgnoreDecimalPlaces = 0;
            this.vsMinTerrainSize.Location = new System.Drawing.Point(119, 279);
            this.vsMinTerrainSize.Margin = new System.Windows.Forms.Padding(0);
            this.vsMinTerrainSize.Max = 255;
            this.vsMinTerrainSize.Min = 0F;
            this.vsMinTerrainSize.Name = "vsMinTerrainSize";
            this.vsMinTerrainSize.Size = new System.Drawing.Size(137, 20);
            this.vsMinTerrainSize.TabIndex = 17;
            this.vsMinTerrainSize.UseChanging = false;
            this.vsMinTerrainSize.Value = 0F;
            this.vsMinTerrainSize.ValueChanged += new System.EventHandler(this.vsMinTerrainSize_ValueChanged);
            // 
            // pbPreview
            // 
            this.pbPreview.Location = new System.Drawing.Point(271, 50);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(191, 191);
            this.pbPreview.TabIndex = 15;
            this.pbPreview.TabStop = false;
            // 
            // cbModeSelect
            // 
            this.cbModeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModeSelect.FormattingEnabled = true;
            this.cbModeSelect.Items.AddRange(new object[] {
            "Particle Deposition",
            "Fault Formation",
            "Midpoint Displacement"});
            this.cbModeSelect.Location = new System.Drawing.Point(119, 19);
            this.cbModeSelect.Name = "cbModeSelect";
            this.cbModeSelect.Size = new System.Drawing.Size(137, 21);
            this.cbModeSelect.TabIndex = 9;
            this.cbModeSelect.SelectedIndexChanged += new System.EventHandler(this.cbModeSelect_SelectedValueChanged);
            // 
            // btPreview
            // 
            this.btPreview.Location = new System.Drawing.Point(271, 250);
            this.btPreview.Name = "btPreview";
            this.btPreview.Size = new System.Drawing.Size(191, 42);
            this.btPreview.TabIndex = 6;
            this.btPreview.Text = "Preview";
            this.btPreview.UseVisualStyleBackColor = true;
            this.btPreview.Click += new System.EventHandler(this.btPreview_Click);
            this.pbPreview.SizeChanged += new System.EventHandler(this.pbPreview_SizeChanged);
            this.btGenerate = new System.Windows.Forms.Button();
            this.btGenerate.Location = new System.Drawing.Point(468, 283);
            this.btGenerate.Name = "btGenerate";
            this.btGenerate.Size = new System.Drawing.Size(89, 23);
            this.btGenerate.Text = "Generate";
            this.btGenerate.UseVisualStyleBackColor = true;
            this.btGenerate.Click += new System.EventHandler(this.btGenerate_Click);
            this.groupPanel1.Controls.Add(this.btGenerate);
            // 
            // vsScale
            // 
            this.vsScale.AutoSize = true;
            this.vsScale.DecimalPlaces = 0;
            this.vsScale.IgnoreDecimalPlaces = 0;
            this.vsScale.Location = new System.Drawing.Point(119, 221);
            this.vsScale.Margin = new System.Windows.Forms.Padding(0);
            this.vsScale.Max = 1000;
            this.vsScale.Min = 0F;
            this.vsScale.Name = "vsScale";
            this.vsScale.Size = new System.Drawing.Size(137, 20);
            this.vsScale.TabIndex = 5;
            this.vsScale.UseChanging = false;
            this.vsScale.Value = 0F;
            this.vsScale.ValueChanged += new System.EventHandler(this.vsScale_ValueChanged);
            // 
            // TerrainGeneratorForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(582, 362);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Name = "TerrainGeneratorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Terrain Generator";
            this.Load += new System.EventHandler(this.TerrainGeneratorForm_Load);
            this.panelEx1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage1)).EndInit();
            this.gbParticleDeposition.ResumeLayout(false);
            this.gbParticleDeposition.PerformLayout();
            this.gbRough.ResumeLayout(false);
            this.gbRough.PerformLayout();
            this.gbFaultFormation.ResumeLayout(false);
            this.gbFaultFormation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Particle deposition settings: number of jumps, particles between drop-point steps, and
        /// the per-jump particle count range, whose upper bound is exclusive.
        /// </summary>
        private float numJumps;
        private float numPeakWalk;
        private float numMinParticles;
        private float numMaxParticles;
        /// <summary>
        /// Caldera fraction of the peak height. MakeParticleDeposition also uses it as the final
        /// smoothing weight.
        /// </summary>
        private float numCaldera;
        /// <summary>
        /// Roughness exponent for midpoint displacement.
        /// </summary>
        private float numRough;
        /// <summary>
        /// Fault formation settings: fault count, first and last displacement, faults between
        /// smoothing passes, and the smoothing weight from 0 to 1.
        /// </summary>
        private int numIterations;
        private int numMaxDelta;
        private int numMinDelta;
        private int numIterationPerFilter;
        private float numFilter;
        /// <summary>
        /// Side length of the square map in cells. It is read when a generator sizes terrain, and
        /// the bitmap has the same size.
        /// </summary>
        private int terrainSize = 64;
        /// <summary>
        /// Heights stored as x + y * terrainSize, with terrainSize * terrainSize entries. Each
        /// generator rebuilds the array.
        /// </summary>
        private float[] terrain;
        /// <summary>
        /// Last generated bitmap, null until a generation runs.
        /// </summary>
        private Bitmap bit;
        /// <summary>
        /// Height of the highest cell after ScaleTerrain. SaveHeightMap clamps the result at 255.
        /// </summary>
        private float numScale;
        /// <summary>
        /// Holds the PNG bytes of the last generated map. SaveHeightMap empties and refills it, and
        /// btnOK treats a length of 0 as nothing generated yet.
        /// </summary>
        private System.IO.MemoryStream ms = new System.IO.MemoryStream();
        /// <summary>
        /// One generator shared by every method, so successive generations draw different values.
        /// </summary>
        private System.Random random = new System.Random();
        /// <summary>
        /// Height limits from the min and max spinners. btnOK stores them as minHeight and
        /// maxHeight, and no generator reads them.
        /// </summary>
        private int minTerrainSize;
        private int maxTerrainSize = 255;
        /// <summary>
        /// Name of the terrain resource that btnOK last wrote.
        /// </summary>
        private string oldDefName = string.Empty;
        /// <summary>
        /// True after Preview until the next Generate click, which then keeps the previewed map.
        /// </summary>
        private bool hmSaved;
        private string[] textTerrain = new string[3];
        private string[] textTemp = new string[3];
        private int[] layerTiling = new int[3];
        private List<string[]> features = new List<string[]>();
        /// <summary>
        /// Image the preview showed before the latest generation, the same one moved to pbImage1.
        /// </summary>
        private System.Drawing.Image image_1;
        private System.Drawing.Image image_2;
        private System.Drawing.Image image_3;
        private System.Xml.XmlDocument desc = new System.Xml.XmlDocument();
        /// <summary>
        /// Editor set by Link, whose scene pack and selection btnOK uses. btnOK does nothing while
        /// it is null.
        /// </summary>
        private SceneEditBaseForm se;
        private IContainer components;
        private PanelEx panelEx1;
        private Gadgets.GroupPanel groupPanel1;
        private ButtonX btnCancel;
        private ButtonX btnOK;
        private Gadgets.ValueSpinnerControl vsCaldera;
        private Gadgets.ValueSpinnerControl vsPeakWalk;
        private Gadgets.ValueSpinnerControl vsPartJumps;
        private Gadgets.ValueSpinnerControl vsMinPart;
        private Gadgets.ValueSpinnerControl vsMaxPart;
        private Gadgets.ValueSpinnerControl vsScale;
        private System.Windows.Forms.Button btPreview;
        private System.Windows.Forms.Button btGenerate;
        private Gadgets.ValueSpinnerControl vsIterations;
        private Gadgets.ValueSpinnerControl vsMaxDelta;
        private Gadgets.ValueSpinnerControl vsMinDelta;
        private Gadgets.ValueSpinnerControl vsIterPerFilter;
        private Gadgets.ValueSpinnerControl vsFilter;
        private System.Windows.Forms.PictureBox pbPreview;
        private Gadgets.ValueSpinnerControl vsRough;
        private Gadgets.ValueSpinnerControl vsMinTerrainSize;
        private Gadgets.ValueSpinnerControl vsMaxTerrainSize;
        private System.Windows.Forms.Button btExport;
        private System.Windows.Forms.Button btImport;
        private System.Windows.Forms.GroupBox gbFaultFormation;
        private System.Windows.Forms.GroupBox gbParticleDeposition;
        private System.Windows.Forms.GroupBox gbRough;
        private System.Windows.Forms.Label lbFilter;
        private System.Windows.Forms.Label lbMaxDelta;
        private System.Windows.Forms.Label lbMinDelta;
        private System.Windows.Forms.Label lbIterPerFilter;
        private System.Windows.Forms.Label lbIterations;
        private System.Windows.Forms.Label lbCaldera;
        private System.Windows.Forms.Label lbPeakWalk;
        private System.Windows.Forms.Label lbMaxPartJumps;
        private System.Windows.Forms.Label lbMinPartJumps;
        private System.Windows.Forms.Label lbPartJumps;
        private System.Windows.Forms.Label lbRough;
        private System.Windows.Forms.Label lbMinTerrainSize;
        private System.Windows.Forms.Label lbMaxTerrainSize;
        private System.Windows.Forms.Label lbScale;
        private Gadgets.ValueSpinnerControl vsTerrainSize;
        private System.Windows.Forms.Label lbTerrainSize;
        private System.Windows.Forms.Label lbGeneration;
        /// <summary>
        /// Its SelectedIndex is cast straight to TERRAIN_TYPE by the buttons and OK, and it decides
        /// which settings group is shown.
        /// </summary>
        public System.Windows.Forms.ComboBox cbModeSelect;
        private System.Windows.Forms.PictureBox pictureBox2;
        /// <summary>
        /// Thumbnail that receives the previous preview on each generation.
        /// </summary>
        private System.Windows.Forms.PictureBox pbImage1;
        /// <summary>
        /// Values are cast directly from cbModeSelect.SelectedIndex, so this order must match the
        /// item list.
        /// </summary>
        private enum TERRAIN_TYPE
        {
            PARTICLE_DEPOSITION,
            FAULT_FORMATION,
            MIDPOINT_DISPLACEMENT,
            DX_T_GEN
        }
    }
}
