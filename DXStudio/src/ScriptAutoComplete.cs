namespace DXStudio
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.XPath;

    /// <summary>
    /// The ScriptAutoComplete class provides static methods that
    /// return list of strings with which to power the autocomplete system.
    /// </summary>
    public static class ScriptAutoComplete
    {
        /// <summary>
        /// Retrieves the item keys that are available to the Input system
        /// Because the Input system is global and not derived from AnObject this method needs
        /// to be hardcoded to match the available item definitions.
        /// </summary>
        /// <returns>Item keys.</returns>
        public static string[] GetItemsKeys()
        {
            // Key names come from Utils rather than from any world, so this list is the same
            // whatever scene is open.
            return Utils.GetKeyNames();
        }

        /// <summary>
        /// Retrieves the names of parameters for a given material id on a given mesh id
        /// </summary>
        /// <param name="world">The world file to look in.</param>
        /// <param name="meshid">The mesh id to look in.</param>
        /// <param name="materialid">The material id to look in.</param>
        /// <returns>List of available item keys for this mesh and material combo</returns>
        public static string[] GetItemsFX(WorldBase world, string meshid, string materialid)
        {
            // Only an exact World3D has object defs with materials; a subclass of World3D also
            // fails this test and gets an empty list.
            if (world.GetType() != typeof(World3D))
            {
                return new string[] { };
            }

            World3D world3d = (World3D)world;
            // FindObjectDef may return a def that is not ObjectDef3D; the "as" cast turns that
            // into null and the method falls through to an empty result.
            ObjectDef3D odef = world3d.FindObjectDef(meshid) as ObjectDef3D;
            if (odef != null)
            {
                foreach (DXMaterial mat in odef.GlobalMaterials)
                {
                    if (mat.id == materialid)
                    {
                        // The whole package is unpacked into the cache folder so that mat.fxsrc
                        // resolves to a real file the player can open.
                        string basepath = Path.Combine(DXStudioRootForm.Instance.cachepath, "~dxeffect");
                        // This runs on every call for a matching material, so each lookup rewrites
                        // the unpacked files.
                        world.pck.UnpackAll(basepath);

                        var paramids = new List<string>();

                        // The player writes the parameter list next to the effect file as
                        // "<fxsrc>.dxeffectinfo"; this editor only reads that output.
                        var rungetinfo = new Process();

                        string playerexe = Path.Combine(DXStudioRootForm.Instance.playerpath, "DXStudioPlayer.exe");
                        string filepath = Path.Combine(basepath, mat.fxsrc);
                        rungetinfo.StartInfo.FileName = playerexe;
                        rungetinfo.StartInfo.Arguments = "/EffectInfo:\"" + filepath + "\"";
                        // UseShellExecute must be false for the player path to be started directly
                        // as an executable with arguments.
                        rungetinfo.StartInfo.UseShellExecute = false;

                        try
                        {
                            rungetinfo.Start();
                            // The call blocks the editor until the player exits, because the info
                            // file must be complete before it is read.
                            rungetinfo.WaitForExit();
                        }
                        catch
                        {
                            // A failed start only shows a message; the code still goes on to look
                            // for an info file, which may be left over from an earlier run.
                            Utils.ShowMessageBox("Could not load '" + playerexe + "'", "System File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        finally
                        {
                            rungetinfo.Dispose();
                        }

                        if (File.Exists(filepath + ".dxeffectinfo"))
                        {
                            var doc = new XmlDocument();
                            doc.XmlResolver = null;
                            doc.Load(filepath + ".dxeffectinfo");
                            // The effect element is taken as the sibling after the first node,
                            // which assumes the file begins with an XML declaration.
                            XmlNode effect = doc.FirstChild.NextSibling;
                            if (effect != null)
                            {
                                XPathNavigator itor = effect.CreateNavigator();
                                XPathNodeIterator resi = itor.Select("child::param");
                                while (resi.MoveNext())
                                {
                                    XmlNode node = ((IHasXmlNode)resi.Current).GetNode();
                                    string id = XmlRW.GetAString(node, "id");
                                    string friendlyname = XmlRW.GetAString(node, "friendlyname");
                                    // Each entry is "id" or "id//friendlyname"; for example id
                                    // "diffuse" with friendly name "Base colour" gives
                                    // "diffuse//Base colour".
                                    string helptext = id;
                                    if (friendlyname.Length > 0)
                                    {
                                        helptext += "//" + friendlyname;
                                    }

                                    paramids.Add(helptext);
                                }
                            }
                        }

                        // A matching material returns here even when nothing was parsed, so later
                        // materials with the same id are never checked.
                        return paramids.ToArray();
                    }
                }
            }

            return new string[] { };
        }

        /// <summary>
        /// Retrieves a list of scene script variables that are available
        /// </summary>
        /// <param name="world">The current world that this script is part of.</param>
        /// <returns>List of available item keys for this mesh and material combo</returns>
        public static string[] GetItemsSceneScript(WorldBase world)
        {
            if (world == null)
            {
                return new string[] { };
            }

            string contents = string.Empty;
            // LoadScript fills contents through the ref argument; if the root holds no script,
            // contents stays empty.
            XmlRW.LoadScript(world.pck.Root, ref contents);
            // JSGetVars may return null, which is treated below as zero variables.
            string[] jsvars = DXStudioRootForm.Instance.JSGetVars(contents);
            int count = 0;
            if (jsvars != null)
            {
                count = jsvars.Length;
            }

            // One slot is reserved at the end for the built-in sourceCode entry, so the array is
            // never empty.
            var outstrings = new string[count + 1];
            if (jsvars != null)
            {
                for (int ii = 0; ii < jsvars.Length; ii++)
                {
                    outstrings[ii] = jsvars[ii];
                }
            }

            // With no variables count is 0, so sourceCode goes into slot 0.
            outstrings[count] = "sourceCode//Gets or sets the source code for this script.";

            return outstrings;
        }

        /// <summary>
        /// Retrieves a list of layer ids that are available in the scene
        /// </summary>
        /// <param name="director">The ACTIVE DIRECTOR to look in</param>
        /// <returns>List of available item keys for this mesh and material combo</returns>
        public static string[] GetItemsLayers(DirectorForm director)
        {
            var outstrings = new List<string>();

            if (director == null)
            {
                return outstrings.ToArray();
            }

            XPathNavigator itor = director.pck.Root.CreateNavigator();
            // "descendant" finds layers at any depth under the director root, not only direct
            // children.
            XPathNodeIterator resi = itor.Select("descendant::layer");
            while (resi.MoveNext())
            {
                string layerid = resi.Current.GetAttribute("id", string.Empty);
                outstrings.Add(layerid);
            }

            // The find helper is appended last in every list, so the Count check below can never
            // be zero here.
            outstrings.Add("find(id)//Returns an object of type 'Layer' that matches the given id, e.g. find(\"layer_1\")");

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Retrieves the material ids for a given mesh id.
        /// </summary>
        /// <param name="world">The current world that this script is part of.</param>
        /// <param name="meshid">Icon string that is to go with the value.</param>
        /// <returns>List of available item keys for this mesh</returns>
        public static string[] GetItemsMaterials(WorldBase world, string meshid)
        {
            if (world == null)
            {
                return new string[] { };
            }

            var outstrings = new List<string>();
            if (world.GetType() != typeof(World3D))
            {
                return new string[] { };
            }

            World3D world3d = (World3D)world;
            // An unknown meshid or a non-3D def gives only the find helper.
            ObjectDef3D odef = world3d.FindObjectDef(meshid) as ObjectDef3D;
            if (odef != null)
            {
                // Ids are listed in GlobalMaterials order and duplicate ids are kept.
                foreach (DXMaterial mat in odef.GlobalMaterials)
                {
                    outstrings.Add(mat.id);
                }
            }

            outstrings.Add("find(id)//Returns an object of type 'Material' that matches the given id, e.g. find(\"paintwork\")");

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Retrieves the mesh ids for a given world.
        /// </summary>
        /// <param name="world">The current world that this script is part of.</param>
        /// <returns>List of available mesh ids for this world</returns>
        public static string[] GetItemsMeshes(WorldBase world)
        {
            if (world == null)
            {
                return new string[] { };
            }

            var outstrings = new List<string>();

            XPathNavigator itor = world.pck.Root.CreateNavigator();
            XPathNodeIterator resi = itor.Select("descendant::objectdef");
            while (resi.MoveNext())
            {
                string objectdefid = resi.Current.GetAttribute("id", string.Empty);
                outstrings.Add(objectdefid);
            }

            outstrings.Add("find(id)//Returns an object of type 'Mesh' that matches the given id, e.g. find(\"football\")");

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Retrieves the texture ids for a given world.
        /// </summary>
        /// <param name="world">The current world that this script is part of.</param>
        /// <returns>List of available texture helpers for this world</returns>
        public static string[] GetItemsTextures(WorldBase world)
        {
            var outstrings = new List<string>();

            if (world == null)
            {
                return new string[] { };
            }

            // Texture helpers are offered only for exact World3D worlds; the helpers do not depend
            // on the world's contents.
            if (world.GetType() != typeof(World3D))
            {
                return new string[] { };
            }

            outstrings.Add("find(texturefilename)//Returns an object of type 'Texture' that matches the given texturefilename, e.g. find(\"wall.bmp\")");
            outstrings.Add("load(texturefilename)//Preloads a texture such that if it is used in a material later it will already be in memory.");
            outstrings.Add("unload(texturefilename)//Forceably removes a texture map from memory.");

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Retrieves a list of scene script variables that are available
        /// </summary>
        /// <param name="director">The active scene as per the director file.</param>
        /// <returns>List of available item keys for this scene script</returns>
        public static string[] GetItemsSystemScript(DirectorForm director)
        {
            if (director == null)
            {
                // A missing director gives null here, while the world-based lookups give an empty
                // array; callers must handle both.
                return null;
            }

            string contents = string.Empty;
            XmlRW.LoadScript(director.pck.Root, ref contents);
            string[] jsvars = DXStudioRootForm.Instance.JSGetVars(contents);
            string[] outstrings = null;
            if (jsvars != null)
            {
                // Variables are copied first and sourceCode is placed at index jsvars.Length, the
                // last slot.
                outstrings = new string[jsvars.Length + 1];
                for (int ii = 0; ii < jsvars.Length; ii++)
                {
                    outstrings[ii] = jsvars[ii];
                }

                outstrings[jsvars.Length] = "sourceCode//Gets or sets the source code for this script as a string.";
            }
            else
            {
                outstrings = new string[1];
                outstrings[0] = "sourceCode//Gets or sets the source code for this script as a string.";
            }

            return outstrings;
        }

        /// <summary>
        /// Gets the helper strings for object script variables.
        /// </summary>
        /// <param name="director">The active scene as per the director file.</param>
        /// <param name="obj">The object for which to find possible autocomplete values.</param>
        /// <returns>List of available item keys for this scene script</returns>
        public static string[] GetItemsObjectScript(DirectorForm director, XmlNode obj)
        {
            // The director argument is not read; only the object's own script is scanned.
            var contents = string.Empty;
            if (obj != null)
            {
                XmlRW.LoadScript(obj, ref contents);
                string[] jsvars = DXStudioRootForm.Instance.JSGetVars(contents);
                if (jsvars != null)
                {
                    var outstrings = new string[jsvars.Length + 1];
                    for (int ii = 0; ii < jsvars.Length; ii++)
                    {
                        outstrings[ii] = jsvars[ii];
                    }

                    outstrings[jsvars.Length] = "sourceCode//Gets or sets the source code for this script.";

                    return outstrings;
                }
                else
                {
                    return new string[] { "sourceCode//Gets or sets the source code for this script." };
                }
            }

            // A null object gives an empty array, unlike the single sourceCode entry given for an
            // object with no variables.
            return new string[] { };
        }

        /// <summary>
        /// Gets the helper strings for object control variables.
        /// </summary>
        /// <param name="director">The active scene as per the director file.</param>
        /// <param name="world">The active scene world.</param>
        /// <param name="obj">The object for which to find possible autocomplete values.</param>
        /// <returns>List of available item keys for this scene script</returns>
        public static string[] GetItemsObjectControl(DirectorForm director, WorldBase world, XmlNode obj)
        {
            if (world == null)
            {
                return new string[] { };
            }

            if (obj != null)
            {
                // The object's controldef attribute selects the control definition; an unknown id
                // leaves def null and the list empty.
                string controldef = XmlRW.GetAString(obj, "controldef");
                ControlDef def = world.FindControlDef(controldef);

                var outstrings = new List<string>();

                if (def != null && def.ControlPack != null && def.ControlPack.Root != null)
                {
                    var root = def.ControlPack.Root;
                    XPathNavigator itor = root.CreateNavigator();

                    // Properties are listed before methods, each in document order.
                    XPathNodeIterator resi = itor.Select("child::property");
                    while (resi.MoveNext())
                    {
                        XmlNode node = ((IHasXmlNode)resi.Current).GetNode();
                        string id = XmlRW.GetAString(node, "id");
                        string helptext = XmlRW.GetAString(node, "help");
                        // The help text replaces the id when present, so it is expected to hold
                        // the name itself, likely in the "name//text" form; entries with neither
                        // are skipped.
                        if (helptext.Length > 0)
                        {
                            outstrings.Add(helptext);
                        }
                        else if (id.Length > 0)
                        {
                            outstrings.Add(id);
                        }
                    }

                    resi = itor.Select("child::method");
                    while (resi.MoveNext())
                    {
                        XmlNode node = ((IHasXmlNode)resi.Current).GetNode();
                        string id = XmlRW.GetAString(node, "id");
                        string helptext = XmlRW.GetAString(node, "help");
                        if (helptext.Length > 0)
                        {
                            outstrings.Add(helptext);
                        }
                        else if (id.Length > 0)
                        {
                            outstrings.Add(id);
                        }
                    }
                }

                return outstrings.ToArray();
            }

            return new string[] { };
        }

        /// <summary>
        /// Gets the helper strings object module variables.
        /// </summary>
        /// <param name="director">The active scene as per the director file.</param>
        /// <param name="world">The active scene world.</param>
        /// <param name="obj">The object for which to find possible autocomplete values.</param>
        /// <returns>List of available item keys for this scene script</returns>
        public static string[] GetItemsObjectModule(DirectorForm director, WorldBase world, XmlNode obj)
        {
            if (world == null)
            {
                return new string[] { };
            }

            // Module defs are looked up only on World3D, so other world types get an empty list.
            if (world.GetType() != typeof(World3D))
            {
                return new string[] { };
            }

            if (obj != null)
            {
                string moduledef = XmlRW.GetAString(obj, "moduledef");
                World3D world3d = (World3D)world;
                ModuleDef def = world3d.FindModuleDef(moduledef);

                var outstrings = new List<string>();

                // A module def keeps its property and method XML in ControlPack, the same layout
                // as a control def.
                if (def != null && def.ControlPack != null && def.ControlPack.Root != null)
                {
                    var root = def.ControlPack.Root;
                    XPathNavigator itor = root.CreateNavigator();

                    XPathNodeIterator resi = itor.Select("child::property");
                    while (resi.MoveNext())
                    {
                        XmlNode node = ((IHasXmlNode)resi.Current).GetNode();
                        string id = XmlRW.GetAString(node, "id");
                        string helptext = XmlRW.GetAString(node, "help");
                        if (helptext.Length > 0)
                        {
                            outstrings.Add(helptext);
                        }
                        else if (id.Length > 0)
                        {
                            outstrings.Add(id);
                        }
                    }

                    resi = itor.Select("child::method");
                    while (resi.MoveNext())
                    {
                        XmlNode node = ((IHasXmlNode)resi.Current).GetNode();
                        string id = XmlRW.GetAString(node, "id");
                        string helptext = XmlRW.GetAString(node, "help");
                        if (helptext.Length > 0)
                        {
                            outstrings.Add(helptext);
                        }
                        else if (id.Length > 0)
                        {
                            outstrings.Add(id);
                        }
                    }
                }

                return outstrings.ToArray();
            }

            return new string[] { };
        }

        /// <summary>
        /// Retrieves the background ids for a given world.
        /// </summary>
        /// <param name="world">The active scene world.</param>
        /// <returns>List of available background helpers for this world</returns>
        public static string[] GetItemsBackgrounds(WorldBase world)
        {
            if (world == null)
            {
                return new string[] { };
            }

            List<string> outstrings = new List<string>();

            XPathNavigator itor = world.pck.Root.CreateNavigator();
            // The background nodes are walked but none are added, so only the two fixed entries
            // below are returned.
            XPathNodeIterator resi = itor.Select("descendant::background");
            while (resi.MoveNext())
            {
            }

            // The "standard" background is always offered, even if the world defines none.
            outstrings.Add("standard//If you're only using a single background, this is the one created by default.");

            outstrings.Add("find(id)//Returns a 'Background' that matches the given id, e.g. find(\"cloudlevel\")");

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Retrieves the effect definitions for a given effect.
        /// </summary>
        /// <param name="effect">The given effect.</param>
        /// <returns>List of available item keys for this effect</returns>
        public static string[] GetItemsEffect(string effect)
        {
            // Effect profiles are matched by exact, case-sensitive id; the first match wins.
            for (int ii = 0; ii < DXStudioRootForm.Instance.Effects.Count; ii++)
            {
                EffectProfile profile = DXStudioRootForm.Instance.Effects[ii];
                if (profile.id == effect)
                {
                    // The "render" entry is always offered and is appended after the profile's own
                    // help strings.
                    var outstrings = new string[] { "render//Boolean value to determine whether to render the effect or not (defaults to true)." };
                    // Help strings are refreshed on every call, so the result reflects the
                    // profile's current state.
                    profile.RefreshHelpStrings();
                    if (profile.helpstrings != null)
                    {
                        // For example, 3 help strings plus the 1 fixed entry gives an array of 4,
                        // with "render" at index 3.
                        var returnedstrings = new string[profile.helpstrings.Length + outstrings.Length];
                        for (int jj = 0; jj < profile.helpstrings.Length; jj++)
                        {
                            returnedstrings[jj] = profile.helpstrings[jj];
                        }

                        for (int jj = 0; jj < outstrings.Length; jj++)
                        {
                            returnedstrings[jj + profile.helpstrings.Length] = outstrings[jj];
                        }

                        return returnedstrings;
                    }
                    else
                    {
                        return outstrings;
                    }
                }
            }

            return new string[] { };
        }

        /// <summary>
        /// Gets the scene effect definitions for a given world.
        /// </summary>
        /// <param name="director">The active scene as per the director file.</param>
        /// <param name="world">The given World file for which to find effect definitions.</param>
        /// <returns>List of available item keys for this world</returns>
        public static string[] GetItemsSceneEffects(DirectorForm director, WorldBase world)
        {
            List<string> outstrings = new List<string>();

            if (world == null)
            {
                return outstrings.ToArray();
            }

            XPathNavigator navigator = world.pck.Root.CreateNavigator();
            // Only direct effect children of the world root are listed, and the type attribute is
            // used, not the id.
            XPathNodeIterator iterator = navigator.Select("child::effect");
            while (iterator.MoveNext())
            {
                string type = iterator.Current.GetAttribute("type", string.Empty);
                // A missing type attribute adds an empty string, and duplicate types are kept.
                outstrings.Add(type);
            }

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Gets the object effect definitions for a given object.
        /// </summary>
        /// <param name="director">The active scene as per the director file.</param>
        /// <param name="obj">The given Object file for which to find effect definitions.</param>
        /// <returns>List of available item keys for this object</returns>
        public static string[] GetItemsObjectEffects(DirectorForm director, XmlNode obj)
        {
            List<string> outstrings = new List<string>();

            if (obj == null)
            {
                return outstrings.ToArray();
            }

            XPathNavigator navigator = obj.CreateNavigator();
            XPathNodeIterator iterator = navigator.Select("child::effect");
            while (iterator.MoveNext())
            {
                string type = iterator.Current.GetAttribute("type", string.Empty);
                outstrings.Add(type);
            }

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Gets the object subgroup definitions for a given object.
        /// </summary>
        /// <param name="world">The current world that this script is part of.</param>
        /// <param name="obj">The given Object file for which to find subgroup definitions.</param>
        /// <returns>List of available item keys for this Object</returns>
        public static string[] GetItemsObjectSubgroups(WorldBase world, XmlNode obj)
        {
            if (world == null)
            {
                return new string[] { };
            }

            if (world.GetType() != typeof(World3D))
            {
                return new string[] { };
            }

            if (obj == null)
            {
                return new string[] { };
            }

            var outstrings = new List<string>();
            string objectid = XmlRW.GetAString(obj, "id");

            World3D world3d = (World3D)world;
            // The def is looked up from the object's id, not from a mesh id.
            ObjectDef3D odef = world3d.FindObjectDefForObject(objectid) as ObjectDef3D;

            if (odef == null)
            {
                return new string[] { };
            }

            // ListAllFrames adds frame names into outstrings, starting at the root frame.
            odef.ListAllFrames(odef.RootFrame, outstrings);

            outstrings.Add("find(id)//Returns a Subgroup that matches the given id, e.g. find(\"Box\")");

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Gets the object definitions for a given world.
        /// </summary>
        /// <param name="director">The active scene as per the director file.</param>
        /// <param name="world">The given World file for which to find object definitions.</param>
        /// <returns>List of available item keys for this world</returns>
        public static string[] GetItemsObjects(DirectorForm director, WorldBase world)
        {
            if (world == null)
            {
                return new string[] { };
            }

            List<string> outstrings = new List<string>();

            XPathNavigator navigator = world.pck.Root.CreateNavigator();
            // Objects nested at any depth are included, in document order.
            XPathNodeIterator iterator = navigator.Select("descendant::object");
            while (iterator.MoveNext())
            {
                string id = iterator.Current.GetAttribute("id", string.Empty);
                outstrings.Add(id);
            }

            outstrings.Add("find(id)//Returns an object of type 'Object' that matches the given id, e.g. find(\"alien5\")");

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Gets the scene effect definitions for a given scene.
        /// </summary>
        /// <param name="director">The active scene as per the director file.</param>
        /// <returns>List of available item keys for this director</returns>
        public static string[] GetItemsSystemEffects(DirectorForm director)
        {
            if (director == null)
            {
                // This lookup returns null for a missing director, like the other director-based
                // lookups.
                return null;
            }

            List<string> outstrings = new List<string>();

            XPathNavigator navigator = director.pck.Root.CreateNavigator();
            XPathNodeIterator iterator = navigator.Select("child::effect");
            while (iterator.MoveNext())
            {
                string type = iterator.Current.GetAttribute("type", string.Empty);
                outstrings.Add(type);
            }

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Gets the sound definitions for a given world.
        /// </summary>
        /// <param name="w">The given World file for which to find sound definitions.</param>
        /// <returns>List of available item keys for this world</returns>
        public static string[] GetItemsSounds(WorldBase w)
        {
            if (w == null)
            {
                return new string[] { };
            }

            List<string> outstrings = new List<string>();

            XPathNavigator navigator = w.pck.Root.CreateNavigator();
            // Sound ids come from sounddef elements at any depth in the world package.
            XPathNodeIterator iterator = navigator.Select("descendant::sounddef");
            while (iterator.MoveNext())
            {
                string id = iterator.Current.GetAttribute("id", string.Empty);
                outstrings.Add(id);
            }

            outstrings.Add("find(id)//Returns an object of type 'Sound' that matches the given id, e.g. find(\"footsteps\")");

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Gets the scene definitions for a given scene.
        /// </summary>
        /// <param name="director">The active scene as per the director file.</param>
        /// <returns>List of available item keys for this world</returns>
        public static string[] GetItemsScenes(DirectorForm director)
        {
            if (director == null)
            {
                return null;
            }

            List<string> outstrings = new List<string>();

            XPathNavigator navigator = director.pck.Root.CreateNavigator();
            XPathNodeIterator iterator = navigator.Select("descendant::scene");
            while (iterator.MoveNext())
            {
                string id = iterator.Current.GetAttribute("id", string.Empty);
                outstrings.Add(id);
            }

            outstrings.Add("find(id)//Returns an object of type 'Scene' that matches the given id, e.g. find(\"scene_1\")");

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Gets the ids of the datasets
        /// </summary>
        /// <param name="director">The active scene as per the director file.</param>
        /// <returns>List of available item keys for this world</returns>
        public static string[] GetItemsData(DirectorForm director)
        {
            if (director == null)
            {
                return null;
            }

            List<string> outstrings = new List<string>();

            XPathNavigator navigator = director.pck.Root.CreateNavigator();
            // Only direct dataset children of the director root are listed, read through XmlRW
            // rather than the raw attribute.
            XPathNodeIterator iterator = navigator.Select("child::dataset");
            while (iterator.MoveNext())
            {
                XmlNode node = ((IHasXmlNode)iterator.Current).GetNode();
                string id = XmlRW.GetAString(node, "id");
                outstrings.Add(id);
            }

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Gets the table columns for a given data id
        /// </summary>
        /// <param name="director">The active scene as per the director file.</param>
        /// <param name="dataid">The id of the dataset to query</param>
        /// <returns>List of available item keys for this dataset</returns>
        public static string[] GetItemsDataSub(DirectorForm director, string dataid)
        {
            if (director == null)
            {
                return null;
            }

            // Any index suffix is stripped, so "scores[2]" looks up dataset "scores".
            if (dataid.IndexOf("[") >= 0)
            {
                dataid = dataid.Substring(0, dataid.IndexOf("["));
            }

            XPathNavigator navigator = director.pck.Root.CreateNavigator();
            // The id is put straight into the XPath; an id containing a double quote makes the
            // expression invalid.
            XPathNodeIterator iterator = navigator.Select("child::dataset[attribute::id=\"" + dataid + "\"]");
            List<string> outstrings = new List<string>();

            // Found one
            if (iterator.MoveNext())
            {
                XmlNode node = ((IHasXmlNode)iterator.Current).GetNode();
                string sourcetype = XmlRW.GetAString(node, "content");

                // Columns are read only for userdata datasets, and only from the schema in the
                // stored XML; other content types get just "rows".
                if (sourcetype.ToLower() == "userdata")
                {
                    string data = string.Empty;
                    string dataparentid = string.Empty;
                    string datadefaultxml = string.Empty;
                    XmlRW.GetDataDef(node, "userdata", ref data, ref dataparentid, ref datadefaultxml);
                    if (!string.IsNullOrEmpty(data))
                    {
                        var xmldoc = new XmlDocument();
                        xmldoc.XmlResolver = null;
                        // With XmlResolver set to null, the stored XML cannot pull in external
                        // resources while it is parsed.
                        xmldoc.LoadXml(data);
                        XmlNodeReader reader = new XmlNodeReader(xmldoc);
                        System.Data.DataSet dataset = new System.Data.DataSet();
                        dataset.ReadXmlSchema(reader);
                        // Only the first table's columns are listed; a schema with no tables gives
                        // no column entries.
                        for (int ii = 0; dataset.Tables.Count > 0 && ii < dataset.Tables[0].Columns.Count; ii++)
                        {
                            outstrings.Add(dataset.Tables[0].Columns[ii].ColumnName + "//Direct access to the first row in the table.  Use 'rows' property for wider access.");
                        }
                    }
                }

                // The "rows" entry is added whenever the dataset exists, after any column entries.
                outstrings.Add("rows//An array of data rows.  Each row has properties matching the column names.  Use the 'length' of the rows type to determine the number of rows available.");
            }

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }

        /// <summary>
        /// Gets the data source definitions for a given world.
        /// </summary>
        /// <param name="director">The given Director file for which to find datasource definitions.</param>
        /// <returns>List of available item keys for this world</returns>
        public static string[] GetItemsDataSources(DirectorForm director)
        {
            if (director == null)
            {
                return null;
            }

            List<string> outstrings = new List<string>();

            XPathNavigator navigator = director.pck.Root.CreateNavigator();
            // Data sources are searched at any depth under the director root.
            XPathNodeIterator iterator = navigator.Select("descendant::datasource");
            while (iterator.MoveNext())
            {
                string id = iterator.Current.GetAttribute("id", string.Empty);
                outstrings.Add(id);
            }

            outstrings.Add("find(id)//Returns an object of type 'DataSource' that matches the given id, e.g. find(\"connection_1\")");

            if (outstrings.Count == 0)
            {
                return new string[] { };
            }

            return outstrings.ToArray();
        }
    }
}
