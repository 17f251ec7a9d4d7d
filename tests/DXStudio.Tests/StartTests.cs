using System;
using System.IO;
using Microsoft.Win32;
using Xunit;
using static DXStudio.Tests.TestApp;

namespace DXStudio.Tests
{
    // The start path of Program.Main as far as it runs without the window: Configure and CheckSerial.
    public class StartTests
    {
        [Fact]
        public void ConfigureReadsTheSettingsAndMakesTheFolders()
        {
            string folder = Path.Combine(Path.GetTempPath(), "starttest" + Guid.NewGuid().ToString("N"));
            string cache = Path.Combine(folder, "cache");
            using (new RegistryValues(Registry.CurrentUser, EditorKey, "UserDocFolder", folder, "CachePath", cache, "AutoSave", 1, "AutoSaveMinutes", 7,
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
            // none; one of the wrong length once the separators are taken out; one of the right length whose
            // checksum byte doesn't match the rest
            foreach (string serial in new string[] { null, "abcde-fghij-klmno", "aaaaa-aaaaa-aaaaa-aaaaa-aaaaa" })
            {
                using (new RegistryValues(Registry.CurrentUser, ProductKey, "LicenseSerial", serial))
                {
                    root.CheckSerial();
                    Assert.Equal(Edition.Freeware, root.edition);
                    Assert.Equal(string.Empty, root.serial);
                    Assert.False(root.FeatureAvailable("export resources", Edition.Standard));
                    Assert.True(root.FeatureAvailable("preview", Edition.Freeware));
                }
            }
        }
    }
}
