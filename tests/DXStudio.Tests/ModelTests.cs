/*
 * Round-trips packs through files and byte arrays, and checks undo, redo and the matrix helpers.
 * The first test nests a saved scene pack inside a document pack, saves it and loads it through
 * the main window. It then checks that each entry, the header and the nested scene's own pack come
 * back, and that adding a file by an existing name replaces the entry. The other tests check that
 * bad data is refused, that a recorded XML edit can be undone and redone, and that transformation
 * matrices decompose and invert as built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using DXStudio;
using DXStudio.Own3D;
using Xunit;
using static DXStudio.Tests.TestApp;

namespace DXStudio.Tests
{
    public class ModelTests
    {
        [Fact]
        public void PackWithNestedScenePackLoadsBackAsSaved()
        {
            // The main window is used because packs created through it can later be found by path,
            // as the nested scene is below.
            DXStudioRootForm root = DXStudioRootForm.Instance;
            byte[] picture = new byte[3000];
            // The fixed seed gives the same 3000 bytes on every run.
            new Random(5).NextBytes(picture);

            MemoryPack scene = new MemoryPack();
            scene.Header = "<dxscene version=\"3.0\" type=\"2d\" width=\"640\" height=\"480\"><object id=\"text_1\" type=\"text\"/></dxscene>";
            scene.AddFile("picture.png", picture);
            byte[] scenedata;
            // The scene is saved to bytes so that it can be stored as one entry of the outer
            // document.
            Assert.True(scene.SaveToFile(out scenedata));

            MemoryPack doc = OpenDocument("<dxstudio version=\"3.0\"><scene id=\"scene_1\" src=\"scene_1.dxscene\"/></dxstudio>",
                "scene_1.dxscene", scenedata, "notes.txt", Encoding.UTF8.GetBytes("some notes"));
            // Every entry's bytes are copied before saving, so the reload can be compared entry by
            // entry.
            Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();
            foreach (MemoryPackEntry mpe in doc.Contents)
                saved[mpe.Name] = mpe.Data;
            string docheader = doc.Header;
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxstudio");
            Assert.True(doc.SaveToFile(path));

            MemoryPack loaded = root.CreatePack("#");
            Assert.True(loaded.LoadFromFile(path));
            File.Delete(path);

            // Equal counts show that loading neither drops nor adds entries, and this includes the
            // scene entry, which is compared as raw bytes like any other.
            Assert.Equal(saved.Count, loaded.Contents.Count);
            foreach (KeyValuePair<string, byte[]> kv in saved)
                Assert.Equal(kv.Value, loaded.ReadFile(kv.Key));
            Assert.Equal(docheader, loaded.Header);
            // The nested scene is reached by combining the parent's "#" name with the entry name,
            // so loading the outer pack must also have opened the inner one.
            MemoryPack nested = root.FindMemoryPack(Utils.DXPathCombine("#", "scene_1.dxscene"));
            Assert.NotNull(nested);
            Assert.Equal(scene.Header, nested.Header);
            Assert.Equal(picture, nested.ReadFile("picture.png"));
            // The entry found by name points back to the pack that holds it.
            Assert.Same(loaded, loaded.Find("scene_1.dxscene").MemoryPack);

            // a file from disk of a name the pack holds replaces that entry
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "new notes");
            // After Add the count is unchanged, so the disk file replaced the old "notes.txt"
            // entry and was not appended beside it.
            Assert.True(loaded.Add(Path.Combine(folder, "notes.txt")));
            // The folder is deleted before the entry is read, so Add must already have taken the
            // file's bytes into the pack.
            Directory.Delete(folder, true);
            Assert.Equal(saved.Count, loaded.Contents.Count);
            Assert.Equal(Encoding.UTF8.GetBytes("new notes"), loaded.ReadFile("notes.txt"));
        }

        [Fact]
        public void UnreadableDataInAPackIsNotTakenForGoodData()
        {
            // a 2D map whose image entry is no picture has no thumbnail
            MemoryPack map = new MemoryPack();
            map.Header = "<dxscene version=\"3.0\" type=\"2d\" width=\"640\" height=\"480\"><object id=\"map_1\" type=\"image\"><image src=\"map.png\"/></object></dxscene>";
            map.AddFile("map.png", Encoding.UTF8.GetBytes("not a picture"));
            // Broken image data yields a null Thumbnail rather than an exception.
            Assert.Null(map.Thumbnail);

            // an entry whose compressed data is broken fails the load
            byte[] data = PackData("<dxstudio version=\"3.0\"/>", "notes.txt", Encoding.UTF8.GetBytes(new string('a', 500)));
            // The offsets below are counted from the first place the bytes of "notes.txt" appear
            // in the saved data.
            int name = Encoding.ASCII.GetString(data).IndexOf("notes.txt");
            // This pins the byte layout the next write relies on, so a change in how packs are
            // written fails here instead of silently corrupting some other byte.
            Assert.Equal(8, data[name - 22]);
            // a deflate block of the reserved type
            data[name + 9 + data[name - 2]] = 7;
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxstudio");
            File.WriteAllBytes(path, data);
            Assert.False(new MemoryPack().LoadFromFile(path));
            File.Delete(path);
            // Both the file overload and the byte-array overload must reject the same damaged
            // data.
            Assert.False(new MemoryPack().LoadFromFile(data));
        }

        [Fact]
        public void ChangedDocUndoesAndRedoes()
        {
            MemoryPack pck = new MemoryPack();
            pck.Header = "<dxscene type=\"2d\"><object id=\"text_1\" type=\"text\"/></dxscene>";
            // The XML is edited first, and ChangedDoc then records that edit as one undo step
            // under the given label.
            XmlRW.SetAString(pck.Root.SelectSingleNode("child::object"), "id", "title");
            pck.ChangedDoc("Rename Object");

            Assert.True(pck.UndoAvailable);
            Assert.Equal("Rename Object", pck.UndoText);
            pck.Undo();
            Assert.Equal("text_1", XmlRW.GetAString(pck.Root.SelectSingleNode("child::object"), "id"));
            Assert.True(pck.RedoAvailable);
            pck.Redo();
            Assert.Equal("title", XmlRW.GetAString(pck.Root.SelectSingleNode("child::object"), "id"));
            // After the single redo there is nothing left to redo.
            Assert.False(pck.RedoAvailable);
        }

        [Fact]
        public void TransformationDecomposesIntoItsParts()
        {
            Vector3 pos = new Vector3(1, -2, 3);
            Quaternion rot = Quaternion.RotationYawPitchRoll(0.3f, -0.5f, 1.1f);
            Vector3 scale = new Vector3(2, 3, 0.5f);
            Matrix m = Matrix.Transformation(pos, rot, scale);

            Vector3 t, s;
            Quaternion r;
            Matrix.Decompose(m, out t, out r, out s);
            AssertNear(pos, t);
            AssertNear(scale, s);
            // q and -q are the same rotation
            float sign = (r.X * rot.X + r.Y * rot.Y + r.Z * rot.Z + r.W * rot.W) < 0 ? -1 : 1;
            Assert.Equal(rot.X, sign * r.X, 4);
            Assert.Equal(rot.Y, sign * r.Y, 4);
            Assert.Equal(rot.Z, sign * r.Z, 4);
            Assert.Equal(rot.W, sign * r.W, 4);
        }

        [Fact]
        public void ParentTransformAndItsInverseCancel()
        {
            Matrix parent = Matrix.Transformation(new Vector3(5, 0, -1), Quaternion.RotationAxis(new Vector3(0, 0, 1), 0.7f), new Vector3(2, 2, 2));
            Vector3 p = new Vector3(1, 2, 3);
            // Parent times its inverse should be the identity up to float error, so the point
            // comes back as it was.
            p.TransformCoordinate(Matrix.Multiply(parent, Matrix.Invert(parent)));
            AssertNear(new Vector3(1, 2, 3), p);

            // a row vector: the point is scaled, then rotated, then moved
            Vector3 q = new Vector3(1, 0, 0);
            q.TransformCoordinate(parent);
            // Worked through: (1,0,0) scaled by 2 becomes (2,0,0); rotated 0.7 radians about Z it
            // becomes (2cos0.7, 2sin0.7, 0), about (1.53, 1.29, 0); moved by (5,0,-1) it ends at
            // about (6.53, 1.29, -1).
            AssertNear(new Vector3(5 + 2 * (float)Math.Cos(0.7), 2 * (float)Math.Sin(0.7), -1), q);
        }

        /// <summary>
        /// Compares each component to 4 decimal places, which absorbs float rounding from the
        /// matrix products.
        /// </summary>
        private static void AssertNear(Vector3 expected, Vector3 actual)
        {
            Assert.Equal(expected.X, actual.X, 4);
            Assert.Equal(expected.Y, actual.Y, 4);
            Assert.Equal(expected.Z, actual.Z, 4);
        }
    }
}
