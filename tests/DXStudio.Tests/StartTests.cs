using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace DXStudio.Tests
{
    // The start path of Program.Main as far as it runs without the window: Configure and CheckSerial.
    public class StartTests
    {
        const string ProductKey = @"Software\Zenrerix\DX Studio\";
        const string EditorKey = @"Software\Zenrerix\DX Studio\Editor\";

        [Fact]
        public void ConfigureReadsTheSettingsAndMakesTheFolders()
        {
            string folder = Path.Combine(Path.GetTempPath(), "starttest" + Guid.NewGuid().ToString("N"));
            string cache = Path.Combine(folder, "cache");
            using (new RegistryValues(EditorKey, "UserDocFolder", folder, "CachePath", cache, "AutoSave", 1, "AutoSaveMinutes", 7,
                "HideWelcome", 1, "MaxUndoBufferSize", 64, "RecentFile0", "recent.dxstudio"))
            {
                DXStudioRootForm root = DXStudioRootForm.Instance;
                root.Configure(new string[0]);

                Assert.Equal(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, root.installpath);
                Assert.True(root.FoundPlayer);
                Assert.Equal(folder, root.userdocfolder);
                Assert.Equal(cache, root.cachepath);
                Assert.True(Directory.Exists(cache));
                Assert.True(Directory.Exists(DXStudioRootForm.PathToUserDXLibrary));
                Assert.True(root.autosave);
                Assert.Equal(7, root.autosaveminutes);
                Assert.True(root.hidewelcome);
                Assert.Equal(64, root.maxundobuffersize);
                Assert.True(root.nrecentfile >= 1);
                Assert.Equal("recent.dxstudio", root.recentfile[0].filename);
            }
            // the other tests share the window: give it back the settings it had
            DXStudioRootForm.Instance.Configure(new string[0]);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void NoSerialOrAMalformedOneLeavesTheFreewareEdition()
        {
            DXStudioRootForm root = DXStudioRootForm.Instance;
            foreach (string serial in new string[] { null, "aaaaa-aaaaa-aaaaa-aaaaa-aaaaa" })
            {
                using (new RegistryValues(ProductKey, "LicenseSerial", serial))
                {
                    root.CheckSerial();
                    Assert.Equal(Edition.Freeware, root.edition);
                    Assert.Equal(string.Empty, root.serial);
                    Assert.False(root.FeatureAvailable("export resources", Edition.Standard));
                    Assert.True(root.FeatureAvailable("preview", Edition.Freeware));
                }
            }
        }

        // Sets values under HKCU (null deletes one) and puts the old ones back afterwards.
        class RegistryValues : IDisposable
        {
            readonly string key;
            readonly Dictionary<string, object> old = new Dictionary<string, object>();

            public RegistryValues(string key, params object[] namesandvalues)
            {
                this.key = key;
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(key))
                {
                    for (int i = 0; i < namesandvalues.Length; i += 2)
                    {
                        string name = (string)namesandvalues[i];
                        old[name] = rk.GetValue(name);
                        Set(rk, name, namesandvalues[i + 1]);
                    }
                }
            }

            static void Set(RegistryKey rk, string name, object value)
            {
                if (value != null)
                    rk.SetValue(name, value);
                else if (rk.GetValue(name) != null)
                    rk.DeleteValue(name);
            }

            public void Dispose()
            {
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(key))
                {
                    foreach (KeyValuePair<string, object> kv in old)
                        Set(rk, kv.Key, kv.Value);
                }
            }
        }
    }
}
