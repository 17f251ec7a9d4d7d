/*
 * Static helpers that move effect instances between a node's direct "effect" XML children and a
 * SuperListBox, and let the user edit that list. Refresh reads the XML into list items, matching
 * each id against DXStudioRootForm.Instance.Effects, the profile list that BuildList fills with
 * built-in and plugin effects and sorts by id. Add, Edit, Remove, MoveUp and MoveDown change only
 * the list and its items. Commit then replaces every effect child in the XML with the list's
 * contents in list order and tells the world to reload its effect definitions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using DXStudio.Gadgets;


namespace DXStudio
{
    public class EffectUtils
    {
        /// <summary>
        /// Sorts profiles by id using ordinal, case-sensitive character comparison, so for example
        /// "video" sorts before "videotexture" because it is a shorter prefix.
        /// </summary>
        class EffectProfileComparer : IComparer<EffectProfile>
        {
            public int Compare(EffectProfile o1, EffectProfile o2)
            {
                return string.CompareOrdinal(o1.id, o2.id);
            }
        }

        public static void Refresh(XmlNode root, SuperListBox lb)
        {
            // BeginUpdate and the EndUpdate at the end of the method suspend redrawing while the
            // list is cleared and rebuilt.
            lb.BeginUpdate();
            lb.Items.Clear();

            System.Xml.XPath.XPathNavigator n = root.CreateNavigator();

            // Only direct children named effect are read; effect nodes nested deeper are not.
            System.Xml.XPath.XPathNodeIterator it = n.Select("child::effect");

            while (it.MoveNext())
            {
                // The cast to IHasXmlNode gives back the underlying XmlNode, which works because
                // the navigator was created from an XmlNode.
                XmlNode node = ((IHasXmlNode)it.Current).GetNode();

                string effectid;
                string effectconfig;
                string effectextra;
                string effectseries;

                XmlRW.GetEffect(node, out effectid, out effectconfig, out effectextra, out effectseries);

                // Ids match case-insensitively, so "Water" in the XML finds the "water" profile. A
                // node whose id matches no profile adds no item, and a later Commit, which writes
                // only list items, drops it from the XML.
                foreach (EffectProfile ep in DXStudioRootForm.Instance.Effects)
                {
                    if (ep.id.ToLower() == effectid.ToLower())
                    {
                        EffectInstance nee = new EffectInstance();
                        nee.id = ep.id;
                        nee.src = ep.src;
                        nee.img = ep.bmp;
                        nee.info = ep.desc;
                        nee.ep = ep;
                        nee.config = effectconfig;
                        // An empty series string leaves the instance's series unset, and a string
                        // that does not parse as a Guid is handled by the catch below.
                        if (effectseries.Length>0)
                        {
                            try
                            {
                                nee.series = new Guid(effectseries);
                            }
                            catch
                            {
                                //invalid guid for series, could be that we are viewing a rebuilt prefab file
                                //generated primarily from an older DXS script, so we'll just ignore this
                                //and not have a series for this effect instance
                            }
                        }
                        lb.Items.Add(nee);
                    }
                }
            }

            lb.EndUpdate();
        }

        public static void Commit(WorldBase w, System.Xml.XmlNode root, SuperListBox lb)
        {
            // remove all child effect nodes
            System.Xml.XPath.XPathNavigator n = root.CreateNavigator();

            // Nodes are first collected and only removed afterwards, so the XPath iterator never
            // walks a node set that is changing under it.
            System.Xml.XPath.XPathNodeIterator it = n.Select("child::effect");

            List<XmlNode> nodestodel = new List<XmlNode>();

            while (it.MoveNext())
            {
                XmlNode node = ((IHasXmlNode)it.Current).GetNode();
                nodestodel.Add(node);
            }

            foreach (XmlNode node in nodestodel)
            {
                node.ParentNode.RemoveChild(node);
            }

            foreach (EffectInstance ei in lb.Items)
            {
                // Items are written in list order, so reordering done by MoveUp and MoveDown
                // becomes the order of the effect elements.
                XmlRW.SetEffect(root, ei.ep.id, ei.config, ei.friendlyversion, ei.series.ToString());
            }

            //Update the working internal engine's child effects
            if (w!=null)
                w.AddEffectDefs();
        }

        /// <summary>
        /// Shows the effect picker for the given category and, on OK, appends a new instance for
        /// the chosen profile at the end of the list and selects it.
        /// </summary>
        public static void Add(EffectCategory cat, SuperListBox lb)
        {
            EffectTypeForm etf = new EffectTypeForm(cat, "");

            etf.Owner = DXStudioRootForm.Instance;

            if (etf.ShowDialog(DXStudioRootForm.Instance) != DialogResult.OK)
                return;

            if (etf.ep == null) //this shouldn't happen, but if it does we don't want to crash the application
                return;

            EffectInstance ni = new EffectInstance();
            ni.id = etf.ep.id;
            ni.src = etf.ep.src;
            ni.img = etf.ep.bmp;
            ni.info = etf.ep.desc;
            ni.ep = etf.ep;
            // A new instance starts with an empty configuration until Edit is run on it.
            ni.config = string.Empty;

            lb.Items.Add(ni);
            // Add, Remove, MoveUp and MoveDown each call CommitChanges after changing the items;
            // Edit only refreshes the list.
            lb.CommitChanges();
            lb.SelectedIndex = lb.Items.Count - 1;
            lb.Refresh();
        }

        public static void Edit(WorldBase w, EffectCategory cat, SuperListBox lb, DXStudio.Instruments.EffectsControl ec)
        {
            // With no selection (index -1), Edit does nothing.
            if (lb.SelectedIndex < 0)
                return;

            EffectInstance ei = (EffectInstance)lb.SelectedItem;

            // Each dialog case opens with the instance's current config and replaces it only on
            // OK. On any other result the method returns before refreshing the list, so the
            // instance is unchanged.
            switch (ei.ep.configdlg)
            {
                case EffectConfigDlg.Video:
                    {
                        EffectConfigVideoForm dlg = new EffectConfigVideoForm(w, ei.config);

                        if (dlg.ShowDialog(DXStudioRootForm.Instance) != DialogResult.OK)
                            return;

                        ei.config = dlg.config;
                    }
                    break;
                case EffectConfigDlg.VideoTexture:
                    {
                        EffectConfigVideoTextureForm dlg = new EffectConfigVideoTextureForm(w, ei.config);

                        if (dlg.ShowDialog(DXStudioRootForm.Instance) != DialogResult.OK)
                            return;

                        ei.config = dlg.config;
                    }
                    break;
                case EffectConfigDlg.Water:
                    {
                        EffectConfigWaterForm dlg = new EffectConfigWaterForm(w, ei.config);

                        if (dlg.ShowDialog(DXStudioRootForm.Instance) != DialogResult.OK)
                            return;

                        ei.config = dlg.config;
                    }
                    break;
                case EffectConfigDlg.Billboard:
                    {
                        EffectConfigBillboardForm dlg = new EffectConfigBillboardForm(w, ei.config);

                        if (dlg.ShowDialog(DXStudioRootForm.Instance) != DialogResult.OK)
                            return;

                        ei.config = dlg.config;
                    }
                    break;
                case EffectConfigDlg.LensFlare:
                    {
                        EffectConfigLensFlareForm dlg = new EffectConfigLensFlareForm(w, ei.config);

                        if (dlg.ShowDialog(DXStudioRootForm.Instance) != DialogResult.OK)
                            return;

                        ei.config = dlg.config;
                    }
                    break;
                // FX applies to plugin effects. This branch assigns no config after the dialog
                // closes, because the dialog receives the instance and the effects control through
                // Link instead.
                case EffectConfigDlg.FX:
                    {
                        if (ei.ep.pp.isfx)
                        {
                            FXPropertiesForm dlg = new FXPropertiesForm();
                            dlg.Link(ei, ec);
                            dlg.Config = ei.config;

                            if (dlg.ShowDialog(DXStudioRootForm.Instance) != DialogResult.OK)
                                return;
                        }
                        else
                        {
                            // Plugins that are not fx get only this message and no dialog, and the
                            // list is still refreshed below.
                            MessageBox.Show("This effect should be configured through script.  e.g. scene.effects.ocean.xxx");
                        }
                    }
                    break;
                case EffectConfigDlg.VirtualLayer:
                    {
                        EffectConfigVirtualLayerForm dlg = new EffectConfigVirtualLayerForm(w, ei.config);

                        if (dlg.ShowDialog(DXStudioRootForm.Instance) != DialogResult.OK)
                            return;

                        ei.config = dlg.config;
                    }
                    break;
                case EffectConfigDlg.Browser:
                    {
                        EffectConfigBrowserForm dlg = new EffectConfigBrowserForm();
                        dlg.Link(w, ei.config);

                        if (dlg.ShowDialog(DXStudioRootForm.Instance) != DialogResult.OK)
                            return;

                        ei.config = dlg.config;
                    }
                    break;
                // Profiles without a configuration dialog fall through to the refresh without any
                // change.
                case EffectConfigDlg.None:
                    break;
            }

            lb.Refresh();
        }

        public static void Remove(SuperListBox lb)
        {
            if (lb.SelectedIndex < 0)
                return;

            EffectInstance si = (EffectInstance)lb.SelectedItem;
            // Removes by object reference, so the item that is actually selected is the one
            // removed.
            lb.Items.Remove(si);
            lb.CommitChanges();

            lb.Refresh();
        }

        public static void MoveUp(SuperListBox lb)
        {
            if (lb.SelectedIndex < 0)
                return;

            object si = lb.SelectedItem;
            int index = lb.SelectedIndex;
            // The first item (index 0) cannot move up and is left alone. Otherwise, for index 3
            // the item is removed, inserted again at 2, and selection follows it to 2.
            if (index > 0)
            {
                lb.Items.Remove(si);
                lb.Items.Insert(index - 1, si);
                lb.CommitChanges();

                lb.SelectedIndex = index - 1;
                lb.Refresh();
            }
        }

        public static void MoveDown(SuperListBox lb)
        {
            if (lb.SelectedIndex < 0)
                return;

            object si = lb.SelectedItem;
            int index = lb.SelectedIndex;
            // The last item cannot move down. For a list of 5, index 4 is a no-op, while index 2
            // moves to 3 with the selection.
            if (index < lb.Items.Count - 1)
            {
                lb.Items.Remove(si);
                lb.Items.Insert(index + 1, si);
                lb.CommitChanges();

                lb.SelectedIndex = index + 1;
                lb.Refresh();
            }
        }

        public static void Draw(SuperListBox lb, SuperDrawItemEventArgs e)
        {
            // Draw requests can carry index -1, for example when the list is empty, and no item
            // exists to draw then.
            if (e.Index < 0)
                return;

            EffectInstance ei = (EffectInstance)(lb.Items[e.Index]);

            // The cell shows the profile's id, description and thumbnail, not the instance's own
            // copies of those fields.
            UITools.DrawCell(e.Graphics, e.Bounds, e.State, ei.ep.id, ei.ep.desc, "", ei.ep.bmp);
        }

        /// <summary>
        /// Appends six built-in profiles and then one profile per player plugin, and then sorts the
        /// whole list by id, including any entries already present before the call.
        /// </summary>
        public static void BuildList(List<EffectProfile> effects)
        {
            {
                EffectProfile ep = new EffectProfile();
                ep.id = "water";
                ep.src = "internal";
                ep.desc = "Depricated - please use the ocean/animated normal maps/animations/vertex shaders for water until v3.2.";
                // The water profile gets no categories here, unlike the other built-in entries.
                ep.bmp = ImageUtils.SexyThumb48(DXStudio.Properties.Resources.effect_water);

                ep.configdlg = EffectConfigDlg.Water;
                effects.Add(ep);
            }
            {
                EffectProfile ep = new EffectProfile();
                ep.id = "videotexture";
                ep.src = "internal";
                ep.desc = "Overwrites a texture in the scene with a channel from the Media Playlist.";
                ep.bmp = ImageUtils.SexyThumb48(DXStudio.Properties.Resources.effect_videotexture);
           
                ep.configdlg = EffectConfigDlg.VideoTexture;
                ep.categories.Add(EffectCategory.Scene3D);
                effects.Add(ep);
            }
            {
                EffectProfile ep = new EffectProfile();
                ep.id = "video";
                ep.src = "internal";
                ep.desc = "Displays a video channel on the front of the plane (from the Media Playlist).";
                // The video, videotexture and virtualLayer profiles all use the same videotexture
                // image for their thumbnails.
                ep.bmp = ImageUtils.SexyThumb48(DXStudio.Properties.Resources.effect_videotexture);

                ep.configdlg = EffectConfigDlg.Video;
                ep.categories.Add(EffectCategory.EffectPlane2D);
                ep.categories.Add(EffectCategory.EffectPlane3D);
                effects.Add(ep);
            }
            {
                EffectProfile ep = new EffectProfile();
                ep.id = "virtualLayer";
                ep.src = "internal";
                ep.desc = "Displays a 2D scene in a 3D world.";
                ep.bmp = ImageUtils.SexyThumb48(DXStudio.Properties.Resources.effect_videotexture);

                ep.configdlg = EffectConfigDlg.VirtualLayer;
                ep.categories.Add(EffectCategory.EffectPlane3D);
                effects.Add(ep);
            }
            {
                EffectProfile ep = new EffectProfile();
                ep.id = "browser";
                ep.src = "internal";
                ep.desc = "Displays a web browser.";
                ep.bmp = ImageUtils.SexyThumb48(DXStudio.Properties.Resources.world_48);

                ep.configdlg = EffectConfigDlg.Browser;
                ep.categories.Add(EffectCategory.EffectPlane3D);
                ep.categories.Add(EffectCategory.EffectPlane2D);
                effects.Add(ep);
            }
            {
                EffectProfile ep = new EffectProfile();
                ep.id = "lens_flare";
                ep.src = "internal";
                ep.desc = "Simulates the effects created by a camera lens when under bright light.";
                ep.bmp = ImageUtils.SexyThumb48(DXStudio.Properties.Resources.effect_lens_flare);
                ep.categories.Add(EffectCategory.Object3D);
                ep.categories.Add(EffectCategory.EffectPoint3D);

                ep.configdlg = EffectConfigDlg.LensFlare;
                effects.Add(ep);
            }

            for (int i = 0; i < DXStudioRootForm.Instance.playerplugins.Count; ++i)
            {
                PlayerPlugin pp = (PlayerPlugin)(DXStudioRootForm.Instance.playerplugins[i]);
                EffectProfile ep = new EffectProfile();
                ep.id = pp.id;
                // Only the file name of the plugin path is kept as the source, for example "x.dll"
                // from a full path.
                ep.src = System.IO.Path.GetFileName(pp.filename);
                ep.desc = pp.desc;
                ep.bmp = ImageUtils.SexyThumb48(pp.thumbnail);

                ep.helpstrings = pp.helpstrings;
                ep.categories = pp.categories;

                // Every plugin profile uses the FX dialog type. The plugin is kept in pp because
                // Edit checks pp.isfx before opening the FX properties dialog.
                ep.configdlg = EffectConfigDlg.FX;
                ep.pp = pp;
                effects.Add(ep);
            }
            // Sorting after all the additions makes the order depend only on the ids, not on
            // whether an entry is built in or comes from a plugin.
            effects.Sort(new EffectProfileComparer());
        }
    }
}
