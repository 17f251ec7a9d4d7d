/*
 * Edits the terrain generation settings of the first selected scene object and rebuilds that
 * object's terrain resource. Link stores the scene form, and only after that do RefreshData and
 * CommitData do any work. RefreshData reads the object's "terraindef" pack from se.MemPack into
 * the fields and the controls. The ValueChanged and ResourceChanged handlers copy control values
 * back into those fields. Preview and Generate run midpoint displacement, fault formation or
 * particle deposition into the terrain array, then normalize and scale it and render it to a
 * grayscale PNG in ms. WriteXML then packs the settings, blend bands, feature list, texture and
 * mesh files and the heightmap into a new pack, stored under oldDefName.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using DevComponents.AdvTree;
using DXStudio.Gadgets;

namespace DXStudio.Instruments
{
    /// <summary>
    /// Terrain Properties Control
    /// </summary>
    public partial class TerrainPropertiesControl : UserControl
    {
        // temporary references to properties. Real data is in resource XML.
        float numJumps;
        float numPeakWalk;
        float numMinParticles;
        float numMaxParticles;
        float numCaldera;
        float numRough;
        int numIterations;
        int numMaxDelta;
        int numMinDelta;
        int numIterationPerFilter;
        float numFilter;
        /// <summary>
        /// Heights in row-major order, indexed x + z * terrainSize, with terrainSize squared
        /// entries; each Make method allocates it again and SaveHeightMap reads it.
        /// </summary>
        float[] terrain;
        /// <summary>
        /// Bitmap of the last heightmap, either rendered by SaveHeightMap or decoded from the
        /// stored hm.png in RefreshData; both buttons show it in pbPreview.
        /// </summary>
        Bitmap bit; 
        /// <summary>
        /// One generator shared by all three algorithms and by GenerateFeatureColor, so their
        /// random draws interleave.
        /// </summary>
        Random random = new Random();
        float numScale;
        int minTerrainSize;
        /// <summary>
        /// Grid edge length, parsed from the selected cbTerrainSize item (64, 128 or 256); a change
        /// only affects the next generation.
        /// </summary>
        private int terrainSize = 64;
        /// <summary>
        /// PNG bytes of the latest generated heightmap; SaveHeightMap rewrites it and WriteXML
        /// copies it into the pack as hm.png, so it is empty until something has been generated.
        /// </summary>
        private MemoryStream ms = new MemoryStream();

        //used to find out whether to generate new heightmap or not.
        bool hmSaved;

        //also used to find out whether we should generate a new hm
        string oldDefName = String.Empty;

        //texture names and layer heights;
        int maxTerrainSize = 255;
        /// <summary>
        /// Layer bounds are fractions of height from 0 to 1; the sliders show them multiplied by
        /// 100. layer1Start and layer3End have no slider and change only when bands are loaded.
        /// </summary>
        float layer1Start;
        float layer1End;
        float layer2Start;
        float layer2End;
        float layer3Start;
        float layer3End = 1f;
        /// <summary>
        /// Tiling count per layer, read from and written to each band's "tiling" attribute.
        /// </summary>
        int[] layerTiling = new int[3];
        /// <summary>
        /// textTerrain holds the layer texture names that WriteXML and the Generate check use;
        /// textTemp holds the names last chosen in the pickers, which RefreshData uses to restore
        /// pickers.
        /// </summary>
        string[] textTerrain = new string[3]; 
        string[] textTemp = new string[3];
        private int featureMapElemCount;

        /// <summary>
        /// Each entry is four strings: red, green and blue as decimal text, then the mesh resource
        /// name. Its index matches the node's position in advFeatureList, which removal relies on.
        /// </summary>
        List<String[]> features = new List<String[]>();
        XmlDocument desc = new XmlDocument();

        /// <summary>
        /// Owning scene form, null until Link is called; every data method returns early while it
        /// is null.
        /// </summary>
        SceneEditBaseForm se;
        /// <summary>
        /// True only while RefreshData fills the controls, so any_ValueChanged does not commit or
        /// raise PropertyChanged for values that come from loading.
        /// </summary>
        bool systemchanging;

        /// <summary>
        /// Backing delegate for the PropertyChanged event, raised from any_ValueChanged.
        /// </summary>
        private event EventHandler db;
        public event EventHandler PropertyChanged { add { db += value; } remove { db -= value; } }

        /// <summary>
        /// The first three values match the cbModeSelect item indexes 0 to 2, so GenerateTerrain
        /// casts the index straight to this type. DX_T_GEN has no combo item and produces nothing.
        /// </summary>
        private enum TERRAIN_TYPE
        {
            PARTICLE_DEPOSITION,
            FAULT_FORMATION,
            MIDPOINT_DISPLACEMENT,
            DX_T_GEN
        }

        public TerrainPropertiesControl()
        {
            InitializeComponent();
            // Selecting index 0 raises cbTerrainSize's SelectedIndexChanged, so terrainSize is
            // parsed from the "64" item before any generation.
            cbTerrainSize.SelectedIndex = 0;
            cbModeSelect.SelectedIndex = 0;

            // Both name arrays start as empty strings, not null, because the code compares them
            // against String.Empty.
            for (int i = 0; i < 3; i++)
            {
                textTemp[i] = String.Empty;
                textTerrain[i] = String.Empty;
            }
        }

        /// <summary>
        /// Points all four resource pickers at the scene world, marks hm.png as used in the scene
        /// pack, and then loads the selected object.
        /// </summary>
        public void Link(SceneEditBaseForm se)
        {
            this.se = se;
            rpControl1.Link(se.SceneWorld);
            rpControl2.Link(se.SceneWorld);
            rpControl3.Link(se.SceneWorld);
            rpMeshBrowser.Link(se.SceneWorld);
            // RefreshData later copies the stored heightmap into the scene pack under the name
            // hm.png.
            Utils.MarkUsed(se.MemPack, "hm.png");
            RefreshData();
        }

        /// <summary>
        /// Loads the selected terrain in a fixed order: settings, blend bands, feature map,
        /// textures, then the stored heightmap preview. Values missing from the pack fall back to
        /// built-in defaults.
        /// </summary>
        public void RefreshData()
        {
            // Becomes true as soon as one blend band is read, and later decides whether the
            // pickers are cleared or filled from the bands.
            bool valuesStored = false;

            if (se == null)
                return;
            // Only the first selected object is edited; with nothing selected the method returns
            // before touching any control.
            ObjectInfo oi = se.SceneWorld.SelectionInfo(0);
            if (oi == null)
                return;

            systemchanging = true;
            // Finds the object's XML node by its id attribute anywhere under the scene root.
            XmlNode n = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
            se.SceneWorld.EditKeyframeNode(n, false);
            String resname = XmlRW.GetAString(n, "terraindef");
            // A terrain just inserted has no resource yet: it gets "<id>.dxterrain", as in the
            // terrain generator, written on the first generate.
            if (resname.Length == 0)
            {
                resname = oi.id + ".dxterrain";
                XmlRW.SetAString(n, "terraindef", resname);
            }

            //this is to load the generation settings.
            MemoryPack xp = new MemoryPack();
            // Find returns null for a terrain that has never been generated. xp then stays empty,
            // so every lookup below misses and every default applies.
            MemoryPackEntry terrainres = se.MemPack.Find(resname);
            if (terrainres != null)
                xp.LoadFromFile(terrainres.Data);
            // A preview kept for Generate belongs to the terrain it was made on.
            if (resname != oldDefName)
                hmSaved = false;
            // WriteXML saves its new pack under this name, so a generate after switching objects
            // writes to the newly selected terrain.
            oldDefName = resname;

            XmlNode settingsNode = XmlRW.FastGetNode(xp.Root, "settings/generation");

            // Every setting follows the same rule: the attribute value if present, otherwise a
            // default. For example, a missing numJumps gives 60. The int.Parse calls throw on text
            // that is not an integer.
            if (XmlRW.AExists(settingsNode, "numJumps"))
                numJumps = XmlRW.ParseFloat(XmlRW.GetAString(settingsNode, "numJumps"));
            else numJumps = 60;

            if (XmlRW.AExists(settingsNode, "maxHeight"))
                maxTerrainSize = int.Parse(XmlRW.GetAString(settingsNode, "maxHeight"));
            else maxTerrainSize = 255;

            if (XmlRW.AExists(settingsNode, "minHeight"))
                minTerrainSize = int.Parse(XmlRW.GetAString(settingsNode, "minHeight"));
            else minTerrainSize = 0;

            if (XmlRW.AExists(settingsNode, "numPeakWalk"))
                numPeakWalk = XmlRW.ParseFloat(XmlRW.GetAString(settingsNode, "numPeakWalk"));
            else numPeakWalk = 75;

            if (XmlRW.AExists(settingsNode, "numMinParticles"))
                numMinParticles = XmlRW.ParseFloat(XmlRW.GetAString(settingsNode, "numMinParticles"));
            else numMinParticles = 1;

            if (XmlRW.AExists(settingsNode, "numMaxParticles"))
                numMaxParticles = XmlRW.ParseFloat(XmlRW.GetAString(settingsNode, "numMaxParticles"));
            else numMaxParticles = 255;

            if (XmlRW.AExists(settingsNode, "numCaldera"))
                numCaldera = XmlRW.ParseFloat(XmlRW.GetAString(settingsNode, "numCaldera"));
            else numCaldera = 0.4f;

            if (XmlRW.AExists(settingsNode, "numRough"))
                numRough = XmlRW.ParseFloat(XmlRW.GetAString(settingsNode, "numRough"));
            else numRough = 0.33f;

            if (XmlRW.AExists(settingsNode, "numIterations"))
                numIterations = int.Parse(XmlRW.GetAString(settingsNode, "numIterations"));
            else numIterations = 128;

            if (XmlRW.AExists(settingsNode, "numMaxDelta"))
                numMaxDelta = int.Parse(XmlRW.GetAString(settingsNode, "numMaxDelta"));
            else numMaxDelta = 255;

            if (XmlRW.AExists(settingsNode, "numMinDelta"))
                numMinDelta = int.Parse(XmlRW.GetAString(settingsNode, "numMinDelta"));
            else numMinDelta = 1;

            if (XmlRW.AExists(settingsNode, "numIterationsPerFilter"))
                numIterationPerFilter = int.Parse(XmlRW.GetAString(settingsNode, "numIterationsPerFilter"));
            else numIterationPerFilter = 3;

            if (XmlRW.AExists(settingsNode, "numFilter"))
                numFilter = XmlRW.ParseFloat(XmlRW.GetAString(settingsNode, "numFilter"));
            else numFilter = 0.33f;

            if (XmlRW.AExists(settingsNode, "numScale"))
                numScale = XmlRW.ParseFloat(XmlRW.GetAString(settingsNode, "numScale"));
            else numScale = 200;

            // Setting SelectedIndex raises the combo's change events, so the visible parameter
            // group and terrainSize follow the stored indexes. An index outside the item list
            // makes SelectedIndex throw.
            if (XmlRW.AExists(settingsNode, "selectedAlgo"))
                cbModeSelect.SelectedIndex = int.Parse(XmlRW.GetAString(settingsNode, "selectedAlgo"));
            else cbModeSelect.SelectedIndex = 0;

            if (XmlRW.AExists(settingsNode, "selectedRes"))
                cbTerrainSize.SelectedIndex = int.Parse(XmlRW.GetAString(settingsNode, "selectedRes"));
            else cbTerrainSize.SelectedIndex = 0;

            // Texture names in band order, filled only when a blendmap with bands exists.
            String[] fileTextures = new string[3];

            //this is to look at blendmap settings.
            XmlNode blendmapNode = XmlRW.FastGetNode(xp.Root, "blendmap");
            // Holds min and max for each of three bands. i advances by two per band and j by one,
            // so a fourth band runs past both arrays and throws IndexOutOfRangeException.
            float[] layerHeight = new float[6];

            if (blendmapNode != null)
            {
                XPathNavigator xn = blendmapNode.CreateNavigator();
                XPathNodeIterator xi = xn.Select("child::band");
                int i = 0;
                int j = 0;
                while (xi.MoveNext())
                {
                    valuesStored = true;
                    XmlNode texNode = ((IHasXmlNode)xi.Current).GetNode();

                    fileTextures[j] = XmlRW.GetAString(texNode, "value");
                    layerTiling[j] = int.Parse(XmlRW.GetAString(texNode, "tiling"));

                    layerHeight[i] = XmlRW.ParseFloat(XmlRW.GetAString(texNode, "min"));
                    i++;
                    layerHeight[i] = XmlRW.ParseFloat(XmlRW.GetAString(texNode, "max"));
                    i++;
                    j++;
                }

                // With fewer than three bands, the missing slots keep their zero values.
                layer1Start = layerHeight[0];
                layer1End = layerHeight[1];
                layer2Start = layerHeight[2];
                layer2End = layerHeight[3];
                layer3Start = layerHeight[4];
                layer3End = layerHeight[5];
            }
            else
            {
                // Default bands overlap: 0–0.2, 0.1–0.6 and 0.5–1, each tiled 20 times.
                layer1Start = 0;
                layer1End = 0.2f;
                layer2Start = 0.1f;
                layer2End = 0.6f;
                layer3Start = 0.5f;
                layer3End = 1f;
                layerTiling[0] = 20;
                layerTiling[1] = 20;
                layerTiling[2] = 20;
            }

            //feature map
            XmlNode featureMapNode = XmlRW.FastGetNode(xp.Root, "featureMap");
            // Empties the tree and the feature list together, so entries reloaded below line up by
            // index again.
            while (advFeatureList.Nodes.Count != 0)
            {
                advFeatureList.Nodes.RemoveAt(advFeatureList.Nodes.Count - 1);
            }
            features.Clear();

            if (featureMapNode != null)
            {
                XPathNavigator xn2 = featureMapNode.CreateNavigator();
                XPathNodeIterator xi2 = xn2.Select("child::elem");
                while (xi2.MoveNext())
                {
                    XmlNode elem = ((IHasXmlNode)xi2.Current).GetNode();
                    // Each elem holds r, g, b and mesh attributes. Color.FromArgb throws for a
                    // component outside 0–255.
                    int r = int.Parse(XmlRW.GetAString(elem, "r"));
                    int g = int.Parse(XmlRW.GetAString(elem, "g"));
                    int b = int.Parse(XmlRW.GetAString(elem, "b"));
                    String mesh = XmlRW.GetAString(elem, "mesh");
                    Color c = Color.FromArgb(r, g, b);

                    Node node1 = new Node();
                    node1.Text = mesh;
                    AddFeature(mesh, c);
                    advFeatureList.Nodes.Add(node1);
                }
            }
            else
            {
                // With no feature map, every remembered pick that still exists in the scene pack
                // is set on rpControl1 and copied to the matching textTerrain slot. When several
                // exist, rpControl1 ends on the last one.
                for (int i = 0; i < 3; i++)
                {
                    if (textTemp[i] != String.Empty && se.MemPack.Exists(textTemp[i]))
                    {
                        rpControl1.Resource = textTemp[i];
                        textTerrain[i] = textTemp[i];
                    }
                }
            }

            // Pushes the loaded fields into the controls while systemchanging is still true.
            RefreshValues();

            // Mesh files named by features are copied from the terrain pack into the scene pack
            // when the scene pack lacks them.
            if (features.Count > 0)
            {
                for (int i=0;i<features.Count;i++)
                {
                    if (!se.MemPack.Exists(features[i][3]))
                        se.MemPack.AddFile(features[i][3], xp.ReadFile(features[i][3]));
                }
            }
            
            // Without stored bands the pickers are cleared; with bands, each texture is taken from
            // the scene pack, or first copied there from the terrain pack, and then shown and
            // recorded in textTerrain.
            if (!valuesStored)
            {
                rpControl1.Resource = String.Empty;
                rpControl2.Resource = String.Empty;
                rpControl3.Resource = String.Empty;
            }
            else
            {
                if (se.MemPack.Exists(fileTextures[0]))
                {
                    rpControl1.Resource = fileTextures[0];
                    textTerrain[0] = fileTextures[0];
                }
                else
                {
                    se.MemPack.AddFile(fileTextures[0], xp.ReadFile(fileTextures[0]));
                    rpControl1.Resource = fileTextures[0];
                    textTerrain[0] = fileTextures[0];
                }

                if (se.MemPack.Exists(fileTextures[1]))
                {
                    rpControl2.Resource = fileTextures[1];
                    textTerrain[1] = fileTextures[1];
                }
                else
                {
                    se.MemPack.AddFile(fileTextures[1], xp.ReadFile(fileTextures[1]));
                    rpControl2.Resource = fileTextures[1];
                    textTerrain[1] = fileTextures[1];
                }

                if (se.MemPack.Exists(fileTextures[2]))
                {
                    rpControl3.Resource = fileTextures[2];
                    textTerrain[2] = fileTextures[2];
                }
                else
                {
                    se.MemPack.AddFile(fileTextures[2], xp.ReadFile(fileTextures[2]));
                    rpControl3.Resource = fileTextures[2];
                    textTerrain[2] = fileTextures[2];
                }
            }
            //this is to preview the heightmap
            if (rpControl1.Resource == "hm.png")
                rpControl1.Resource = textTemp[0];
            if (rpControl2.Resource == "hm.png")
                rpControl2.Resource = textTemp[1];
            if (rpControl3.Resource == "hm.png")
                rpControl3.Resource = textTemp[2];

            // A heightmap stored in the terrain pack replaces any hm.png in the scene pack and is
            // decoded into bit for the preview.
            if (xp.Exists("hm.png"))
            {
                if (se.MemPack.Exists("hm.png"))
                {
                    se.MemPack.Remove("hm.png");
                }
                se.MemPack.AddFile("hm.png", xp.ReadFile("hm.png"));
                MemoryStream bm = new MemoryStream(se.MemPack.ReadFile("hm.png"));

                bit = (Bitmap)Bitmap.FromStream(bm);
                pbPreview.Image = bit;
            }

            systemchanging = false;
        }

        /// <summary>
        /// Finds the selected object's node, enters keyframe editing on it, and records an "Edit
        /// Terrain Property" document change. It returns early with no form or no selection.
        /// </summary>
        public void CommitData()
        {
            
            if (se == null)
                return;

            ObjectInfo oi = se.SceneWorld.SelectionInfo(0);
            if (oi == null)
                return;
            XmlNode n = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
            se.SceneWorld.EditKeyframeNode(n, false);
            String resname = XmlRW.GetAString(n, "terraindef");
            se.ChangedDoc("Edit Terrain Property");
        }

        /// <summary>
        /// Ignored while RefreshData is loading. Otherwise it commits the edit and raises
        /// PropertyChanged with empty arguments.
        /// </summary>
        private void any_ValueChanged(object sender, EventArgs e)
        {
            if (systemchanging)
                return;
            String tag = (String)((Control)sender).Tag;
            CommitData();

            if (db != null)
                db(this, EventArgs.Empty);
        }

        /// <summary>
        /// Copies fields to controls. Layer fractions are shown as percentages, so a layer2End of
        /// 0.6 sets its slider to 60.
        /// </summary>
        private void RefreshValues()
        {
            vsPartJumps.Value = numJumps;
            vsPeakWalk.Value = numPeakWalk;
            vsMaxPart.Value = numMaxParticles;
            vsMinPart.Value = numMinParticles;
            vsCaldera.Value = numCaldera;
            vsRough.Value = numRough;
            vsIterations.Value = numIterations;
            vsMaxDelta.Value = numMaxDelta;
            vsMinDelta.Value = numMinDelta;
            vsIterPerFilter.Value = numIterationPerFilter;
            vsFilter.Value = numFilter;
            vsScale.Value = numScale;
            vsMinTerrainSize.Value = minTerrainSize;
            vsMaxTerrainSize.Value = maxTerrainSize;

            //texture and offsets
            vsLayer1End.Value = layer1End * 100;
            vsLayer2Start.Value = layer2Start * 100;
            vsLayer2End.Value = layer2End * 100;
            vsLayer3Start.Value = layer3Start * 100;

            vsTilingLayer1.Value = layerTiling[0];
            vsTilingLayer2.Value = layerTiling[1];
            vsTilingLayer3.Value = layerTiling[2];
        }

        private void vsPartJumps_ValueChanged(object sender, EventArgs e)
        {
            numJumps = vsPartJumps.Value;
        }

        private void vsPeakWalk_ValueChanged(object sender, EventArgs e)
        {
            numPeakWalk = vsPeakWalk.Value;
        }

        /// <summary>
        /// Keeps max at or above min by lifting max to min + 10. For example, min 300 against max
        /// 255 sets max to 310.
        /// </summary>
        private void vsMinPart_ValueChanged(object sender, EventArgs e)
        {
            numMinParticles = vsMinPart.Value;
            if (numMinParticles > numMaxParticles)
            {
                vsMaxPart.Value = numMinParticles + 10;
                numMaxParticles = vsMaxPart.Value;
            }
        }

        /// <summary>
        /// Mirror rule: a max below min pulls min down to max − 10. For example, max 50 against min
        /// 80 sets min to 40.
        /// </summary>
        private void vsMaxPart_ValueChanged(object sender, EventArgs e)
        {
            numMaxParticles = vsMaxPart.Value;
            if (numMaxParticles < numMinParticles)
            {
                vsMinPart.Value = numMaxParticles - 10;
                numMinParticles = vsMinPart.Value;
            }
        }

        private void vsCaldera_ValueChanged(object sender, EventArgs e)
        {
            numCaldera = vsCaldera.Value;
        }

        private void vsScale_ValueChanged(object sender, EventArgs e)
        {
            numScale = vsScale.Value;
        }

        /// <summary>
        /// Marks the heightmap as previewed, so the next Generate saves this map instead of making
        /// a new one. Generating already ends in SaveHeightMap, which calls WriteXML.
        /// </summary>
        private void btPreview_Click(object sender, EventArgs e)
        {
            hmSaved = true;
            GenerateTerrain((TERRAIN_TYPE)cbModeSelect.SelectedIndex);

            if (bit != null)
                pbPreview.Image = bit;
        }

        /// <summary>
        /// Refuses to run until all three layer textures are named, checking layer 1 first. With a
        /// previewed map it only writes the pack again, picking up texture or band edits; otherwise
        /// it generates, which also writes.
        /// </summary>
        private void btGenerate_Click(object sender, EventArgs e)
        {
            //if there are no textures selected, warn the user!
            if (textTerrain[0] == String.Empty)
            {
                Utils.ShowMessageBox("Please Specify a Texture for Layer 1", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (textTerrain[1] == String.Empty)
            {
                Utils.ShowMessageBox("Please Specify a Texture for Layer 2", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (textTerrain[2] == String.Empty)
            {
                Utils.ShowMessageBox("Please Specify a Texture for Layer 3", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // hmSaved is cleared after one reuse, so a second Generate in a row builds a fresh
            // map.
            if (hmSaved == false)
                GenerateTerrain((TERRAIN_TYPE)cbModeSelect.SelectedIndex);
            else
            {
                hmSaved = false;
                WriteXML();
            }

            if (bit != null)
                pbPreview.Image = bit;
        }

        /// <summary>
        /// Runs the algorithm chosen by combo index. Each Make method normalizes, scales and saves
        /// on its own, and DX_T_GEN falls through to the default, which does nothing.
        /// </summary>
        private void GenerateTerrain(TERRAIN_TYPE e)
        {
            switch (e)
            {
                case TERRAIN_TYPE.PARTICLE_DEPOSITION:
                    // MakeParticleDeposition draws particle counts from the numMinParticles and
                    // numMaxParticles fields, not from its min and max parameters.
                    MakeParticleDeposition(numJumps, numPeakWalk, numMaxParticles, numMaxParticles, numCaldera, numScale);
                    break;
                case TERRAIN_TYPE.FAULT_FORMATION:
                    MakeFaultFormation(numIterations, numMaxDelta, numMinDelta, numIterationPerFilter, numFilter, numScale);
                    break;
                case TERRAIN_TYPE.MIDPOINT_DISPLACEMENT:
                    MakeMidpointDisplacement(numRough, numScale);
                    break;
                case TERRAIN_TYPE.DX_T_GEN:
                default:
                    break;
            }
        }

        /// <summary>
        /// Random.Next excludes the upper bound, so RangedRandom(0, 255) yields 0 to 254. A min
        /// greater than max throws ArgumentOutOfRangeException.
        /// </summary>
        private int RangedRandom(int min, int max)
        {
            return random.Next(min, max);
        }

        /// <summary>
        /// The float bounds are truncated toward zero before drawing; for example, −2.7 and 2.7
        /// become −2 and 2.
        /// </summary>
        private int RangedRandom(float min, float max)
        {
            return random.Next((int)min, (int)max);
        }

        #region Generate Terrain Functions

        /// <summary>
        /// Diamond-square on a grid that wraps at its edges. Each pass sets cell centres and then
        /// edge midpoints, then halves step and multiplies the noise range by h.
        /// </summary>
        private void MakeMidpointDisplacement(float rough, float scale)
        {
            int x, z, step, i, j, x1, z1, x2, z2, locx, locy, oldx, oldy;
            int length = terrainSize;
            // Integer division happens before the float conversion, so a 64 grid starts with disp
            // 32 and noise drawn from −16 to 15.
            float disp = length / 2;
            // h = 2^(−rough); at rough 0.33, h is about 0.80, so each pass keeps about 80% of the
            // previous noise range.
            float h = (float)Math.Pow(2, -1 * rough);
            
            terrain = new float[terrainSize * terrainSize];
            terrain[0] = 0;
            // step runs 64, 32, …, 1 for a 64 grid, seven passes. At step 1, step / 2 is 0, so
            // locx equals x and the pass adds noise to existing points.
            step = terrainSize;
            while (step > 0)
            {
                for (x = 0; x < terrainSize; x += step)
                {
                    for (z = 0; z < terrainSize; z += step)
                    {
                        // The modulo wraps the far corners to the opposite edge, so cells on the
                        // last row and column average with the first.
                        x1 = (x + step) % terrainSize;
                        z1 = (z + step) % terrainSize;
                        locx = x + step / 2;
                        locy = z + step / 2;

                        // Diamond step: the centre gets the mean of the four corners plus a random
                        // offset.
                        terrain[locx + locy * terrainSize] = ((terrain[x + z * terrainSize] + terrain[x1 + z * terrainSize] + terrain[x + z1 * terrainSize] + terrain[x1 + z1 * terrainSize]) / 4) + RangedRandom(-disp / 2, disp / 2);
                    }
                }

                for (x = 0; x < terrainSize; x += step)
                {
                    for (z = 0; z < terrainSize; z += step)
                    {
                        x1 = (x + step) % terrainSize;
                        z1 = (z + step) % terrainSize;
                        locx = x + step / 2;
                        locy = z + step / 2;
                        // oldx and oldy are half a step back, wrapped with + terrainSize so they
                        // stay non-negative. They reach the neighbouring cell's centre for the
                        // square step.
                        oldx = ((x - step / 2) + terrainSize) % terrainSize;
                        oldy = ((z - step / 2) + terrainSize) % terrainSize;

                        // Square step: the top-edge midpoint averages its two corners, the centre
                        // above it and this cell's centre. The next line does the same for the
                        // left-edge midpoint.
                        terrain[locx + z * terrainSize] = ((terrain[x + z * terrainSize] + terrain[x1 + z * terrainSize] + terrain[locx + oldy * terrainSize] + terrain[locx + locy * terrainSize]) / 4) + RangedRandom(-disp / 2, disp / 2);
                        terrain[x + locy * terrainSize] = ((terrain[x + z * terrainSize] + terrain[x + z1 * terrainSize] + terrain[oldx + locy * terrainSize] + terrain[locx + locy * terrainSize]) / 4) + RangedRandom(-disp / 2, disp / 2);
                    }
                }
                step /= 2;
                disp *= h;
            }
            NormalizeTerrain();
            ScaleTerrain(scale);
            SaveHeightMap();
        }

        /// <summary>
        /// Each iteration cuts the grid with a random line and raises every cell strictly on one
        /// side by tau. Optional smoothing runs between cuts.
        /// </summary>
        private void MakeFaultFormation(int iterations, int maxDelta, int minDelta, int iterationsPerFilter, float filter, float scale)
        {
            terrain = new float[terrainSize * terrainSize];
            int x, z, x1, z1, x2, z2, vecx, vecy, diffx, diffy;

            for (int i = 0; i < terrainSize * terrainSize; i++)
                terrain[i] = 0;

            for (int i = 0; i < iterations; i++)
            {
                // tau falls linearly in integer math. With maxDelta 255, minDelta 1 and 128
                // iterations, i = 0 gives 255 and i = 64 gives 255 − 254 * 64 / 128 = 128.
                int tau = maxDelta - (maxDelta - minDelta) * i / iterations;
                x1 = random.Next(terrainSize);
                z1 = random.Next(terrainSize);

                // Drawing again until the points differ guarantees a non-zero direction, so the
                // cut is a real line.
                do
                {
                    x2 = random.Next(terrainSize);
                    z2 = random.Next(terrainSize);
                } while (x2 == x1 && z2 == z1);

                vecx = x2 - x1;
                vecy = z2 - z1;

                for (x = 0; x < terrainSize; x++)
                {
                    for (z = 0; z < terrainSize; z++)
                    {
                        diffx = x - x1;
                        diffy = z - z1;
                        // The sign of the 2D cross product tells which side of the line from (x1,
                        // z1) to (x2, z2) the cell lies on. Cells exactly on the line are not
                        // raised.
                        if ((diffx * vecy - vecx * diffy) > 0)
                            terrain[x + terrainSize * z] += tau;
                    }
                }

                // Smoothing runs at i = 0 and then every iterationsPerFilter iterations; for
                // example, 3 gives 0, 3, 6 and so on. A value of 0 turns it off and avoids
                // dividing by zero.
                if ((iterationsPerFilter != 0) && ((i % iterationsPerFilter) == 0))
                    FilterHeightField(filter);
            }

            NormalizeTerrain();
            ScaleTerrain(scale);
            SaveHeightMap();
        }

        /// <summary>
        /// Drops piles of unit particles that slide downhill. Around each pile's peak it then
        /// inverts the heights above a floor to form a crater, and finally smooths, normalizes and
        /// scales the map.
        /// </summary>
        private void MakeParticleDeposition(float jumps, float peakWalk, float minParticles, float maxParticle, float caldera, float scale)
        {
            int i, j, p, q, s, t, u, v, x, z, dir, imin, imax, jmin, jmax, numParticles, maxx, maxy;
            // Entries of terrainSize − 1 act as −1 once reduced modulo terrainSize. The two tables
            // pair up into the eight neighbour offsets; for example, index 3 is (−1, 0).
            int[] dirx = new int[] { 0, 1, 0, 0, 1, 1, 0, 0 };
            dirx[3] = terrainSize - 1;
            dirx[6] = terrainSize - 1;
            dirx[7] = terrainSize - 1;
            int[] dirz = new int[] { 1, 0, 0, 0, 0, 1, 0, 1 };
            dirz[2] = terrainSize - 1;
            dirz[4] = terrainSize - 1;
            dirz[6] = terrainSize - 1;

            terrain = new float[terrainSize * terrainSize];
            int[] clear = new int[terrainSize * terrainSize];

            for (i = 0; i < terrainSize * terrainSize; i++)
                terrain[i] = 0;

            // One jump is one pile: a random drop point and a particle count from RangedRandom
            // over the min and max particle fields.
            for (i = 0; i < jumps; i++)
            {
                x = random.Next(terrainSize);
                z = random.Next(terrainSize);
                maxx = x;
                maxy = z;
                numParticles = RangedRandom((int)numMinParticles, (int)numMaxParticles);

                for (j = 0; j < numParticles; j++)
                {
                    // On every peakWalk-th particle, including the first, the drop point moves one
                    // cell in a random direction, wrapping at the edges. A peakWalk of 0 keeps it
                    // fixed.
                    if (peakWalk != 0 && j % peakWalk == 0)
                    {
                        dir = random.Next(8);
                        x = (x + dirx[dir] + terrainSize) % terrainSize;
                        z = (z + dirz[dir] + terrainSize) % terrainSize;
                    }

                    terrain[x + z * terrainSize] += 1;
                    p = x;
                    q = z;
                    u = 0;

                    // The particle rolls to the first neighbour, checked from a random starting
                    // direction, that is more than one unit lower. It moves one unit of height
                    // there and repeats until no neighbour qualifies.
                    while (u == 0)
                    {
                        u = 1;
                        dir = random.Next();
                        for (v = 0; v < 8; v++)
                        {
                            s = (p + dirx[(v + dir) % 8]) % terrainSize;
                            t = (q + dirz[(v + dir) % 8]) % terrainSize;
                            if (terrain[s + t * terrainSize] + 1 < terrain[p + q * terrainSize])
                            {
                                terrain[s + t * terrainSize] += 1;
                                terrain[p + q * terrainSize] -= 1;
                                p = s;
                                q = t;
                                u = 0;
                                break;
                            }
                        }
                    }

                    // Tracks the highest cell any particle of this pile settled on; the crater is
                    // centred there.
                    if (terrain[p + terrainSize * q] > terrain[maxx + terrainSize * maxy])
                    {
                        maxx = p;
                        maxy = q;
                    }
                }

                float max = terrain[maxx + terrainSize * maxy];
                // Cells above floor and up to max are mirrored about floor. With max 40 and
                // caldera 0.4, floor is 24 and the peak 40 becomes 8.
                float floor = max * (1 - caldera);

                // clear marks each cell as 0 for untouched, 1 for queued and 2 for visited. It is
                // reset for every pile.
                for (s = 0; s < terrainSize * terrainSize; s++)
                    clear[s] = 0;

                // imin to jmax bounds x and jmin to imax bounds z for the flood fill. These bounds
                // may go below 0 or past the edge and are wrapped when used.
                imin = maxx;
                jmax = maxx;
                jmin = maxy;
                imax = maxy;
                clear[maxx + terrainSize * maxy] = 1;

                u = 0;

                // Repeats full sweeps of the bounding box until one sweep inverts no cell. Each
                // inverted cell queues its four wrapped neighbours and widens the box.
                while (u == 0)
                {
                    u = 1;
                    p = imin;
                    q = jmin;
                    s = jmax;
                    t = imax;

                    for (x = p; x <= s; x++)
                    {
                        for (z = q; z <= t; z++)
                        {
                            maxx = (x + terrainSize) % terrainSize;
                            maxy = (z + terrainSize) % terrainSize;

                            if (clear[maxx + terrainSize * maxy] == 1)
                            {
                                clear[maxx + terrainSize * maxy] = 2;
                                if ((terrain[maxx + terrainSize * maxy] > floor) && (terrain[maxx + terrainSize * maxy] <= max))
                                {
                                    u = 0;
                                    terrain[maxx + terrainSize * maxy] = 2 * floor - terrain[maxx + terrainSize * maxy];

                                    maxx = (maxx + 1) % terrainSize;
                                    if (clear[maxx + terrainSize * maxy] == 0)
                                    {
                                        if (x + 1 > jmax) jmax = x + 1;
                                        clear[maxx + terrainSize * maxy] = 1;
                                    }

                                    maxx = (maxx + terrainSize - 2) % terrainSize;
                                    if (clear[maxx + terrainSize * maxy] == 0)
                                    {
                                        if (x - 1 < imin) imin = x - 1;
                                        clear[maxx + terrainSize * maxy] = 1;
                                    }

                                    maxx = (x + terrainSize) % terrainSize;
                                    maxy = (maxy + 1) % terrainSize;
                                    if (clear[maxx + terrainSize * maxy] == 0)
                                    {
                                        if (z + 1 > imax) imax = z + 1;
                                        clear[maxx + terrainSize * maxy] = 1;
                                    }

                                    maxy = (maxy + terrainSize - 2) % terrainSize;
                                    if (clear[maxx + terrainSize * maxy] == 0)
                                    {
                                        if (z - 1 < jmin) jmin = z - 1;
                                        clear[maxx + terrainSize * maxy] = 1;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            // The final smoothing uses numCaldera as its blend weight, and the scale comes from
            // the numScale field.
            FilterHeightField(numCaldera);
            NormalizeTerrain();
            ScaleTerrain(numScale);
            SaveHeightMap();
        }

        #endregion

        #region Helper Functions

        //Filter the height field one way then back the other way
        void FilterHeightField(float filter)
        {
            // Four sweeps in order: rows left to right, rows right to left, columns top to bottom,
            // columns bottom to top. The smoothing is applied symmetrically in both directions.
            for (int i = 0; i < terrainSize; i++)
                FilterHeightBand(terrain, terrainSize * i, 1, terrainSize, filter);

            for (int i = 0; i < terrainSize; i++)
                FilterHeightBand(terrain, terrainSize * i + terrainSize - 1, -1, terrainSize, filter);

            for (int i = 0; i < terrainSize; i++)
                FilterHeightBand(terrain, i, terrainSize, terrainSize, filter);

            for (int i = 0; i < terrainSize; i++)
                FilterHeightBand(terrain, terrainSize * (terrainSize - 1) + i, -terrainSize, terrainSize, filter);
        }

        /// <summary>
        /// Exponential smoothing along count cells spaced by stride. Each cell after start becomes
        /// filter × previous + (1 − filter) × itself. For example, with filter 0.33, previous 10
        /// and cell 4, the cell becomes 5.98. A filter of 0 leaves the band unchanged.
        /// </summary>
        void FilterHeightBand(float[] band, int start, int stride, int count, float filter)
        {
            int j = stride;
            float v = band[start];
            for (int i = 0; i < count - 1; i++)
            {
                band[start + j] = filter * v + (1 - filter) * band[start + j];
                v = band[start + j];
                j += stride;
            }
        }

        /// <summary>
        /// Maps heights linearly onto 0 to 1. For example, with min −3 and max 5, a height of 1
        /// becomes 0.5. A flat map, where max equals min, is left unchanged, which avoids dividing
        /// by zero.
        /// </summary>
        void NormalizeTerrain()
        {
            float max, min, total;
            max = terrain[0];
            min = terrain[0];
            total = 0;

            for (int i = 1; i < terrainSize * terrainSize; i++)
            {
                if (terrain[i] > max)
                    max = terrain[i];
                if (terrain[i] < min)
                    min = terrain[i];
            }

            if (max > min)
            {
                total = max - min;
                for (int i = 0; i < terrainSize * terrainSize; i++)
                {
                    terrain[i] = (terrain[i] - min) / total;
                }
            }
        }

        /// <summary>
        /// After normalizing, heights run from 0 to scale. SaveHeightMap clamps to 255, so parts of
        /// the map above 255 render as flat white.
        /// </summary>
        void ScaleTerrain(float scale)
        {
            for (int i = 0; i < terrainSize * terrainSize; i++)
            {
                terrain[i] *= scale;
            }
        }

        //Feature Map stuff

        void AddFeature(String mesh, Color newColor)
        {
            // Counts every feature added; nothing here reads the count back.
            featureMapElemCount++;
            String[] fmTemp = new string[4];
            fmTemp[0] = newColor.R.ToString();
            fmTemp[1] = newColor.G.ToString();
            fmTemp[2] = newColor.B.ToString();
            fmTemp[3] = mesh;

            features.Add(fmTemp);
        }

        /// <summary>
        /// Drops entries whose mesh name equals the given one, comparing strings with ==.
        /// </summary>
        void RemoveFeature(String mesh)
        {
            for (int i = 0; i < features.Count; i++)
            {
                if (features[i][3] == mesh)
                {
                    features.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Draws a random color with each component from 0 to 254. It calls itself again until the
        /// color differs from every stored feature, comparing against the parsed component strings.
        /// </summary>
        Color GenerateFeatureColor()
        {
            int r = RangedRandom(0, 255);
            int g = RangedRandom(0, 255);
            int b = RangedRandom(0, 255);

            if (features.Count != 0)
            {
                for (int i = 0; i < features.Count; i++)
                {
                    if ((r == int.Parse(features[i][0])) && (g == int.Parse(features[i][1])) && (b == int.Parse(features[i][2])))
                    {
                        return GenerateFeatureColor();
                    }
                }
            }

            return Color.FromArgb(r, g, b);
        }

        //Save XML

        void WriteXML()
        {
            MemoryPack memPack = new MemoryPack();
            memPack.Header = "<dxterrain version='2.3.47'/>";

            XmlNode xsHMProp = memPack.Root.OwnerDocument.CreateElement("prop");
            XmlRW.SetAString(xsHMProp, "id", "featureMap");
            XmlRW.SetAString(xsHMProp, "type", "string");
            XmlRW.SetAString(xsHMProp, "value", "fm.png");
            memPack.Root.AppendChild(xsHMProp);

            XmlNode xsFeatMap = memPack.Root.OwnerDocument.CreateElement("featureMap");
            memPack.Root.AppendChild(xsFeatMap);

            if (features.Count != 0)
            {
                for (int i = 0; i < features.Count; i++)
                {
                    XmlNode xsElem = memPack.Root.OwnerDocument.CreateElement("elem");
                    XmlRW.SetAString(xsElem, "r", features[i][0].ToString());
                    XmlRW.SetAString(xsElem, "g", features[i][1].ToString());
                    XmlRW.SetAString(xsElem, "b", features[i][2].ToString());
                    XmlRW.SetAString(xsElem, "mesh", features[i][3]);

                    xsFeatMap.AppendChild(xsElem);
                }

            }

            XmlNode xsHeightMapProp = memPack.Root.OwnerDocument.CreateElement("prop");
            XmlRW.SetAString(xsHeightMapProp, "id", "heightmap");
            XmlRW.SetAString(xsHeightMapProp, "type", "string");
            XmlRW.SetAString(xsHeightMapProp, "value", "hm.png");
            memPack.Root.AppendChild(xsHeightMapProp);

            // Bands are written in layer order, which RefreshData relies on when it reads them
            // back by position.
            if (textTerrain[0] != String.Empty && textTerrain[1] != String.Empty && textTerrain[2] != String.Empty)
            {
                XmlNode xsblend = memPack.Root.OwnerDocument.CreateElement("blendmap");
                memPack.Root.AppendChild(xsblend);

                XmlNode xsband1 = memPack.Root.OwnerDocument.CreateElement("band");
                XmlNode xsband2 = memPack.Root.OwnerDocument.CreateElement("band");
                XmlNode xsband3 = memPack.Root.OwnerDocument.CreateElement("band");

                XmlRW.SetAString(xsband1, "min", layer1Start.ToString());
                XmlRW.SetAString(xsband1, "max", layer1End.ToString());
                XmlRW.SetAString(xsband1, "value", textTerrain[0]);
                XmlRW.SetAString(xsband1, "tiling", layerTiling[0].ToString());

                XmlRW.SetAString(xsband2, "min", layer2Start.ToString());
                XmlRW.SetAString(xsband2, "max", layer2End.ToString());
                XmlRW.SetAString(xsband2, "value", textTerrain[1]);
                XmlRW.SetAString(xsband2, "tiling", layerTiling[1].ToString());

                XmlRW.SetAString(xsband3, "min", layer3Start.ToString());
                XmlRW.SetAString(xsband3, "max", layer3End.ToString());
                XmlRW.SetAString(xsband3, "value", textTerrain[2]);
                XmlRW.SetAString(xsband3, "tiling", layerTiling[2].ToString());

                xsblend.AppendChild(xsband1);
                xsblend.AppendChild(xsband2);
                xsblend.AppendChild(xsband3);
            }

            //save all the data so we can read it in later.
            XmlNode xsSettings = memPack.Root.OwnerDocument.CreateElement("settings");
            memPack.Root.AppendChild(xsSettings);

            XmlNode xsGenSettings = memPack.Root.OwnerDocument.CreateElement("generation");
            // terrainSize is written, but RefreshData restores the resolution from selectedRes
            // instead.
            XmlRW.SetAInt(xsGenSettings, "terrainSize", terrainSize);
            XmlRW.SetAFloat(xsGenSettings, "numJumps", numJumps);
            XmlRW.SetAFloat(xsGenSettings, "numPeakWalk", numPeakWalk);
            XmlRW.SetAFloat(xsGenSettings, "numMinParticles", numMinParticles);
            XmlRW.SetAFloat(xsGenSettings, "numMaxParticles", numMaxParticles);
            XmlRW.SetAFloat(xsGenSettings, "numCaldera", numCaldera);
            XmlRW.SetAFloat(xsGenSettings, "numRough", numRough);
            XmlRW.SetAInt(xsGenSettings, "numIterations", numIterations);
            XmlRW.SetAInt(xsGenSettings, "numMaxDelta", numMaxDelta);
            XmlRW.SetAInt(xsGenSettings, "numMinDelta", numMinDelta);
            XmlRW.SetAInt(xsGenSettings, "numIterationsPerFilter", numIterationPerFilter);
            XmlRW.SetAFloat(xsGenSettings, "numFilter", numFilter);
            XmlRW.SetAFloat(xsGenSettings, "numScale", numScale);
            XmlRW.SetAInt(xsGenSettings, "selectedAlgo", cbModeSelect.SelectedIndex);
            XmlRW.SetAInt(xsGenSettings, "selectedRes", cbTerrainSize.SelectedIndex);
            XmlRW.SetAInt(xsGenSettings, "minHeight", minTerrainSize);
            XmlRW.SetAInt(xsGenSettings, "maxHeight", maxTerrainSize);
            xsSettings.AppendChild(xsGenSettings);

            memPack.CommitChanges("Init", false);

            // Mesh and texture files are read from the scene pack, so every named resource must
            // exist there when this runs.
            if (features.Count > 0)
            {
                for (int i = 0; i < features.Count; i++)
                {
                    memPack.AddFile(features[i][3], se.MemPack.ReadFile(features[i][3]));
                }
            }

            if (textTerrain[0] != String.Empty && textTerrain[1] != String.Empty && textTerrain[2] != String.Empty)
            {
                memPack.AddFile(textTerrain[0], se.MemPack.ReadFile(textTerrain[0]));
                memPack.AddFile(textTerrain[1], se.MemPack.ReadFile(textTerrain[1]));
                memPack.AddFile(textTerrain[2], se.MemPack.ReadFile(textTerrain[2]));
            }

            // If nothing has been generated since the control was created, ms is empty and hm.png
            // is stored with zero bytes.
            memPack.AddFile("hm.png", ms.ToArray());
            memPack.CommitChanges("Files Added", false);

            byte[] b;

            memPack.SaveToFile(out b);
            // The old resource is removed before the new bytes are added under the same name.
            se.MemPack.Remove(oldDefName);
            se.MemPack.AddFile(oldDefName, b);
            se.ChangedDoc("Resource File"); 
        }

        /// <summary>
        /// Renders the height array as a grayscale bitmap. Bitmap pixel (i, j) takes array entry j
        /// + i × terrainSize. It stores the PNG bytes in ms and then writes the pack.
        /// </summary>
        void SaveHeightMap()
        {
            Color c = new Color();
            bit = new Bitmap(terrainSize, terrainSize);
            for (int i = 0; i < terrainSize; i++)
            {
                for (int j = 0; j < terrainSize; j++)
                {

                    // Heights are floored and clamped into a byte. For example, 200.7 becomes 200,
                    // −3 becomes 0 and 300 becomes 255.
                    int t = (int)Math.Floor(terrain[j + i * terrainSize]);
                    if (t < 0)
                        t = 0;
                    if (t > 255)
                        t = 255;
                    c = Color.FromArgb(t, t, t);
                    bit.SetPixel(i, j, c);
                }
            }
            // Truncating the stream first ensures no bytes of an older, larger PNG remain after
            // the new one.
            ms.SetLength(0);
            bit.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

            WriteXML();
        }
        #endregion

        #region Control handlers
        private void cbTerrainSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item text is the edge length itself; for example, "128" sets a 128 × 128 grid.
            terrainSize = Int32.Parse((string)cbTerrainSize.SelectedItem);
        }

        private void cbModeSelect_SelectedValueChanged(object sender, EventArgs e)
        {
            // Shows only the parameter group for the chosen algorithm. For particle deposition it
            // also moves the particle and roughness groups to the fault group's location.
            if (cbModeSelect.SelectedIndex == 0) //particle deposition
            {
                gbParticleDeposition.Location = gbFaultFormation.Location;
                gbRough.Location = gbFaultFormation.Location;

                gbParticleDeposition.Visible = true;
                gbFaultFormation.Visible = false;
                gbRough.Visible = false;
            }
            else if (cbModeSelect.SelectedIndex == 1) //fault formation
            {
                gbFaultFormation.Visible = true;
                gbParticleDeposition.Visible = false;
                gbRough.Visible = false;
            }
            else if (cbModeSelect.SelectedIndex == 2) //midpoint displacement
            {
                gbRough.Visible = true;
                gbParticleDeposition.Visible = false;
                gbFaultFormation.Visible = false;
            }
        }

        private void vsIterations_ValueChanged(object sender, EventArgs e)
        {
            // The casts truncate the spinner's float value to an integer.
            numIterations = (int)vsIterations.Value;
        }

        private void vsMaxDelta_ValueChanged(object sender, EventArgs e)
        {
            numMaxDelta = (int)vsMaxDelta.Value;
        }

        private void vsMinDelta_ValueChanged(object sender, EventArgs e)
        {
            numMinDelta = (int)vsMinDelta.Value;
        }

        private void vsIterPerFilter_ValueChanged(object sender, EventArgs e)
        {
            numIterationPerFilter = (int)vsIterPerFilter.Value;
        }

        private void vsFilter_ValueChanged(object sender, EventArgs e)
        {
            numFilter = vsFilter.Value;
        }

        private void vsRough_ValueChanged(object sender, EventArgs e)
        {
            numRough = vsRough.Value;
        }

        #endregion
        #region TexturePicker Handlers

        private void rpControl_ResourceChanged(object sender, EventArgs e)
        {
            // Each picker writes its name to both arrays: textTerrain for saving and textTemp for
            // restoring after a reload.
            textTerrain[0] = rpControl1.Resource;
            textTemp[0] = rpControl1.Resource;
        }

        private void rpControl2_ResourceChanged(object sender, EventArgs e)
        {
            textTerrain[1] = rpControl2.Resource;
            textTemp[1] = rpControl2.Resource;
        }

        private void rpControl3_ResourceChanged(object sender, EventArgs e)
        {
            textTerrain[2] = rpControl3.Resource;
            textTemp[2] = rpControl3.Resource;
        }
        #endregion

        #region Feature Map Handlers

        private void btAddFeature_Click(object sender, EventArgs e)
        {
            // The new mesh gets a color not used by any other feature. Its node is appended at the
            // end, matching the position of its features entry.
            if (rpMeshBrowser.Resource != null)
            {
                Node node = new Node();
                node.Text = rpMeshBrowser.Resource;
                Color c = GenerateFeatureColor();

                AddFeature(rpMeshBrowser.Resource, c);

                advFeatureList.Nodes.Add(node);
            }
        }

        /// <summary>
        /// The tree and the features list must stay in the same order, because the selected node's
        /// index chooses the entry to drop.
        /// </summary>
        private void btFeatureRemove_Click(object sender, EventArgs e)
        {
            if (advFeatureList.SelectedNode != null)
            {
                // By position: the same mesh may stand in the list more than once.
                features.RemoveAt(advFeatureList.SelectedNode.Index);
                advFeatureList.Nodes.Remove(advFeatureList.SelectedNode);
            }
        }

        #endregion
        #region preview handlers

        //keeps the preview display square
        private void pbPreview_SizeChanged(object sender, EventArgs e)
        {
            // Setting Height raises SizeChanged again. The second call finds the height already
            // equal to the width, so it stops there.
            pbPreview.Height = pbPreview.Width;
        }

        #endregion
        #region advanced settings

        private void vsMinTerrainSize_ValueChanged(object sender, EventArgs e)
        {
            // Kept in the field and written to the pack as minHeight; the next handler does the
            // same for maxHeight.
            minTerrainSize = (int)vsMinTerrainSize.Value;
        }

        private void vsMaxTerrainSize_ValueChanged(object sender, EventArgs e)
        {
            maxTerrainSize = (int)vsMaxTerrainSize.Value;
        }
        #endregion
        #region texture tiling
        /// <summary>
        /// Keeps layer 1's end above layer 2's start by pushing that start to end − 5; for example,
        /// an end of 10 against a start of 10 moves the start to 5. An end at or below
        /// layer1Start's percentage is nudged up by 2.
        /// </summary>
        private void vsLayer1End_ValueChanged(object sender, EventArgs e)
        {
            if (vsLayer1End.Value <= vsLayer2Start.Value)
            {
                vsLayer2Start.Value = vsLayer1End.Value - 5;
            }
            if (vsLayer1End.Value <= (layer1Start * 100))
            {
                vsLayer1End.Value += 2;
            }

            // Stored back as a fraction, so a slider value of 20 becomes 0.2.
            layer1End = (float)vsLayer1End.Value / 100;
        }

        /// <summary>
        /// A start at or above layer 2's end pushes that end to start + 5; for example, a start of
        /// 65 against an end of 60 sets the end to 70. Otherwise, a start at or above layer 1's end
        /// lifts layer 1's end to start + 2.
        /// </summary>
        private void vsLayer2Start_ValueChanged(object sender, EventArgs e)
        {
            //fix for edits
            if (vsLayer2Start.Value >= vsLayer2End.Value)
            {
                vsLayer2End.Value = vsLayer2Start.Value + 5;
            }
            else if (vsLayer2Start.Value >= vsLayer1End.Value)
            {
                vsLayer1End.Value = vsLayer2Start.Value + 2;
            }

            layer2Start = (float)vsLayer2Start.Value / 100;
        }

        /// <summary>
        /// Handles layer 2's end. An end at or below layer 3's start pulls that start down to end −
        /// 2. Otherwise, an end at or below layer 2's start raises this end to start + 2.
        /// </summary>
        private void valueSliderControl1_ValueChanged(object sender, EventArgs e)
        {
            //fix for edits
            if (vsLayer2End.Value <= vsLayer3Start.Value)
            {
                vsLayer3Start.Value = vsLayer2End.Value - 2;
            }
            else if (vsLayer2End.Value <= vsLayer2Start.Value)
            {
                vsLayer2End.Value = vsLayer2Start.Value + 2;
            }

            layer2End = (float)vsLayer2End.Value / 100;
        }

        /// <summary>
        /// Layer 2's end is kept 2 above layer 3's start, and layer 3's start stays below its end.
        /// </summary>
        private void vsLayer3Start_ValueChanged(object sender, EventArgs e)
        {
            //fix for edits
            if (vsLayer3Start.Value >= vsLayer2End.Value)
            {
                vsLayer2End.Value = vsLayer3Start.Value + 2;
            }

            // layer3End is 1 unless loaded from bands, so a start of 100 is nudged back to 98.
            if (vsLayer3Start.Value >= (layer3End * 100))
            {
                vsLayer3Start.Value -= 2;
            }

            layer3Start = (float)vsLayer3Start.Value / 100;
        }

        private void vsTilingLayer1_ValueChanged(object sender, EventArgs e)
        {
            // The spinners run from 1 to 1000, and the cast truncates their value to a whole
            // tiling count.
            layerTiling[0] = (int)vsTilingLayer1.Value;
        }

        private void vsTilingLayer2_ValueChanged(object sender, EventArgs e)
        {
            layerTiling[1] = (int)vsTilingLayer2.Value;
        }

        private void vsTilingLayer3_ValueChanged(object sender, EventArgs e)
        {
            layerTiling[2] = (int)vsTilingLayer3.Value;
        }
        #endregion
    }
}
