/*
 * Keeps a zip archive on disk as a pack of resource files. It lists the entries, reads or extracts
 * them by bare file name, rewrites the archive to remove, add or replace entries, and checks that
 * references inside the pack resolve to entries. The constructor, RemoveAdd and SetHeader refresh
 * the cached entry list and the header.xml text through GetContents. Most public methods check
 * that list first and stop early when it is empty, so a missing or zero-length file acts as an
 * empty pack. Each read opens a fresh ZipInputStream and scans entries in order. Each rewrite
 * streams into a temporary zip that is then copied over the pack file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;

namespace DXStudio
{
    /// <summary>
    /// Class for using SharpZipLib for storing or retrieving files within a zip structure
    /// </summary>
    /// <remarks>
    /// Get description, authors and usage hints at
    /// http://www.icsharpcode.net/TechNotes/SharpZipLib.pdf
    /// </remarks>
    public sealed class Pack
    {
        /// <summary>
        /// Text of header.xml as last loaded by GetContents, which resets it to empty on each
        /// reload. Validate searches it for src="..." references.
        /// </summary>
        string header = string.Empty;
        /// <summary>
        /// Prefix for Validate messages. When empty, Validate fills it with zipFilename. A nested
        /// pack built during validation gets the entry name instead, so its messages say which
        /// embedded scene they came from.
        /// </summary>
        string zipFileAlias = string.Empty;
        string zipFilename;
        private List<PackEntry> _contents = null;
        /// <summary>
        /// Created lazily so callers never see null. GetContents clears and refills it, and each
        /// entry holds the file name with its directory part removed.
        /// </summary>
        private List<PackEntry> Contents
        {
            get
            {
                if (_contents == null)
                    _contents = new List<PackEntry>();
                return _contents;
            }
        }
        /// <summary>
        /// Stores the path and loads the entry list at once. If the file does not exist,
        /// GetContents returns early and the list stays empty, which the other methods treat as an
        /// empty pack.
        /// </summary>
        public Pack(string packFilename, bool create)
        {
            zipFilename = packFilename;
            _contents = null;
            GetContents();
        }

        /// <summary>
        /// Read a file from the pack file, and return it's byte contents
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>byte[] of file contents</returns>
        public byte[] ReadFile(string filename)
        {
            // An empty cached list means there is nothing to read, so null is returned without
            // opening the file.
            if (Contents.Count == 0)
                return null;
            ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilename));
            filename = filename.ToLower();

            ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {                
                // Matching uses only the file part of the entry name and ignores case, so
                // "textures/Wood.JPG" matches "wood.jpg". The first match in archive order wins.
                string thisfileName = Path.GetFileName(theEntry.Name);
                if (thisfileName.ToLower() == filename)
                {
                    // The size comes from the entry header. The loop is needed because one Read
                    // call may return fewer bytes than asked. It stops when the buffer is full or
                    // the stream returns 0.
                    int size = (int)theEntry.Size;
                    byte[] data = new byte[size];
                    int bytesRead = 0;
                    int totalRead = 0;
                    do
                    {
                        bytesRead = s.Read(data, totalRead, data.Length - totalRead);
                        totalRead += bytesRead;
                    }
                    while(bytesRead > 0 && totalRead < data.Length);

                    s.Close();
                    return data;
                }
            }
            s.Close();

            return null;
        }

        /// <summary>
        /// Check a file exists within the pack file
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>true of the file exists, otherwise false</returns>
        public bool Exists(string filenameInZip)
        {
            bool found = false;
            if (Contents.Count == 0)
                return false;
            ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilename));
            filenameInZip = filenameInZip.ToLower();

            ZipEntry theEntry;
            // Scans every entry even after a match. The result only tells whether at least one
            // entry has that file name, ignoring case.
            while ((theEntry = s.GetNextEntry()) != null)
            {
                string directoryName = Path.GetDirectoryName(theEntry.Name);
                string fileName = Path.GetFileName(theEntry.Name);
                if (fileName.ToLower() == filenameInZip)
                {
                    found = true;
                }
            }
            s.Close();
            return found;
        }

        /// <summary>
        /// Unpack the whole contents of the pack to a folder on disk
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        public bool UnpackAll(string folder)
        {
            // An empty pack counts as a successful unpack with nothing written.
            if (Contents.Count == 0)
                return true;
            string folderName = folder;
            // The trailing separator makes rootPath end in a backslash. The prefix test below then
            // cannot accept a sibling folder whose name merely starts with the same text.
            if (!folderName.EndsWith("\\"))
                folderName += "\\";

            System.IO.Directory.CreateDirectory(folderName);
            string rootPath = Path.GetFullPath(folderName);

            ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilename));

            ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {
                string directoryName = Path.GetDirectoryName(theEntry.Name);
                string fileName = Path.GetFileName(theEntry.Name);

                FileStream streamWriter = null;
                try
                {
                    // The entry name keeps its directories. An entry whose resolved path falls
                    // outside rootPath, for example one containing "..", is skipped.
                    string targetPath = Path.GetFullPath(folderName + "\\" + theEntry.Name);
                    if (!targetPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
                        continue;
                    // File.Create does not create missing subfolders. An entry in a subfolder that
                    // does not exist yet throws, and the empty catch skips it.
                    streamWriter = File.Create(targetPath);
                    int size = 2048;
                    byte[] data = new byte[2048];
                    // Copies the current entry in 2048-byte chunks until Read returns 0, which
                    // marks the end of that entry's data.
                    while (true)
                    {
                        size = s.Read(data, 0, data.Length);
                        if (size > 0)
                            streamWriter.Write(data, 0, size);
                        else
                            break;
                    }
                }
                catch { }
                // Any failure on one entry is ignored and the loop goes on, so the method returns
                // true even if some files were not written.
                if(streamWriter != null)
                    streamWriter.Close();
            }
            s.Close();
            return true;
        }
        /// <summary>
        /// Unpack a single file from the pack file to disk
        /// </summary>
        /// <param name="filenameInZip"></param>
        /// <param name="filenameOnDisk"></param>
        /// <returns></returns>
        public bool UnpackFile(string filenameInZip, string filenameOnDisk)
        {
            bool ok = false;
            if (Contents.Count == 0)
                return false;
            ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilename));
            filenameInZip = filenameInZip.ToLower();

            ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {

                string directoryName = Path.GetDirectoryName(theEntry.Name);
                string fileName = Path.GetFileName(theEntry.Name);

                // Matches by file name only, ignoring case. If several entries share that name,
                // each one is written to the same path in turn, so the last one remains on disk.
                if (fileName.ToLower() == filenameInZip)
                {
                    FileStream streamWriter = null;
                    try
                    {
                        streamWriter = File.Create(filenameOnDisk);
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                                streamWriter.Write(data, 0, size);
                            else
                                break;
                        }
                        // Set only after a full copy without an exception. The method returns
                        // false when no entry matched or the write failed.
                        ok = true;
                    }
                    catch { }
                    if (streamWriter != null)
                        streamWriter.Close();
                }
            }
            s.Close();

            return ok;
        }
        /// <summary>
        /// Add a single file to the pack file
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool Add(string filename)
        {
            return Add(new string[] { filename });
        }
        /// <summary>
        /// Add a multiple files to the pack file in one go
        /// </summary>
        /// <param name="filenames"></param>
        /// <returns></returns>
        public bool Add(string[] filenames)
        {
            // Adding is a rewrite with nothing removed. It works on an empty or missing pack too,
            // because RemoveAdd then just writes the new entries.
            return RemoveAdd(null, filenames);
        }
        /// <summary>
        /// Remove a single file from the pack file
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool Remove(string filename)
        {
            return Remove(new string[] { filename });
        }
        /// <summary>
        /// Remove a multiple files to the pack file in one go
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool Remove(string[] filenames)
        {
            // Returns false on an empty pack without rewriting it.
            if (Contents.Count == 0)
                return false;
            return RemoveAdd(filenames, null);
        }
        /// <summary>
        /// Remove a single file and re-add it in one go (which usually results in an update, in case you didn't guess yet)
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool RemoveAdd(string filename)
        {
            string[] files = new string[] { filename };
            // The same string is the name to remove and the disk path to add. Removal compares
            // only file names, so a full path still removes the old entry before the new one is
            // appended.
            return RemoveAdd(files, new string[] { filename });
        }
        /// <summary>
        /// The heart of the this pack class, this removes an array of files
        /// and then adds an array of files.  All others are left as they are.
        /// </summary>
        /// <param name="removeFiles"></param>
        /// <param name="addFiles"></param>
        /// <returns></returns>
        public bool RemoveAdd(string[] removeFiles, string[] addFiles)
        {

            // The new archive is built in a temporary file and copied over the pack only at the
            // end, so the pack file is not touched while it is still being read.
            string tempFilename = Path.GetTempFileName();
            Crc32 crc = new Crc32();
            ZipOutputStream streamZipOutput = new ZipOutputStream(File.Create(tempFilename));
            // Compression level 6 on SharpZipLib's 0 to 9 scale.
            streamZipOutput.SetLevel(6);
            
            // When the pack is empty there are no entries to copy, so only the added files are
            // written.
            if (Contents.Count > 0)
            {
                ZipInputStream streamZipInput = new ZipInputStream(File.OpenRead(zipFilename));

                ZipEntry theEntry;
                while ((theEntry = streamZipInput.GetNextEntry()) != null)
                {
                    bool removeThis = false;
                    // for deleting
                    if (removeFiles != null)
                    {
                        // Entries are compared by file name with the directory removed, ignoring
                        // case. Every entry with a listed name is dropped.
                        string fileName = Path.GetFileName(theEntry.Name.ToLower());
                        foreach (string file in removeFiles)
                        {
                            if (file.ToLower() == fileName)
                                removeThis = true;
                        }
                    }

                    if (!removeThis)
                    {
                        // Copy this one. It is not on the exclude list to remove.
                        byte[] buffer = new byte[theEntry.Size];
                        // Reads the whole uncompressed entry into memory. The loop runs until Read
                        // returns 0, so a short read cannot leave the buffer partly filled.
                        int size = 1, totalSize = 0;
                        while (size > 0)
                        {
                            size = streamZipInput.Read(buffer, totalSize, buffer.Length - totalSize);
                            totalSize += size;
                        }

                        // A copied entry keeps its full name and date. CRC and size are set before
                        // PutNextEntry from the uncompressed bytes, which records them in the
                        // entry header up front.
                        ZipEntry newEntry = new ZipEntry(theEntry.Name);
                        crc.Reset();
                        crc.Update(buffer);
                        newEntry.DateTime = theEntry.DateTime;
                        newEntry.Size = buffer.Length;
                        newEntry.Crc = crc.Value;
                        streamZipOutput.PutNextEntry(newEntry);
                        streamZipOutput.Write(buffer, 0, buffer.Length);
                    }
                }
                streamZipInput.Close();
            }

            // add new files
            if (addFiles != null)
            {
                // Added files go after all kept entries. Each is named by file name only, so the
                // disk folder is dropped, and is dated with the current time.
                foreach (string filename in addFiles)
                {
                    FileStream fileStream = File.OpenRead(filename);
                    byte[] buffer = new byte[fileStream.Length];
                    fileStream.Read(buffer, 0, buffer.Length);
                    ZipEntry newEntry = new ZipEntry(Path.GetFileName(filename));
                    crc.Reset();
                    crc.Update(buffer);
                    newEntry.DateTime = DateTime.Now;
                    newEntry.Size = fileStream.Length;
                    newEntry.Crc = crc.Value;
                    streamZipOutput.PutNextEntry(newEntry);
                    streamZipOutput.Write(buffer, 0, buffer.Length);
                    fileStream.Close();
                }
            }

            // Finish writes the zip central directory. Without it the temporary file would not be
            // a readable archive.
            streamZipOutput.Finish();
            streamZipOutput.Close();

            File.Copy(tempFilename, zipFilename, true);
            File.Delete(tempFilename);

            // Reloads the cached list and header so that later calls see the rewritten pack.
            // Exceptions thrown earlier propagate and skip this step.
            GetContents();

            return true;
        }
        /// <summary>
        /// Update a single file in the pack with one from disk
        /// </summary>
        /// <param name="filenameInZip"></param>
        /// <param name="filenameOnDisk"></param>
        public void UpdateFile(string filenameInZip, string filenameOnDisk)
        {
            // Does nothing on an empty pack, so it cannot add a missing entry there.
            if (Contents.Count == 0)
                return;
            string tempFilename = Path.GetTempFileName();
            ZipInputStream streamZipInput = new ZipInputStream(File.OpenRead(zipFilename));
            Crc32 crc = new Crc32();
            ZipOutputStream streamZipOutput = new ZipOutputStream(File.Create(tempFilename));
            streamZipOutput.SetLevel(6);

            filenameInZip = filenameInZip.ToLower();
            ZipEntry theEntry;
            while ((theEntry = streamZipInput.GetNextEntry()) != null)
            {
                bool replaceThis = false;

                // Each entry whose file name matches, ignoring case, is replaced by the disk
                // file's bytes. It keeps its original name and position but gets the current time
                // as its date.
                string fileName = Path.GetFileName(theEntry.Name.ToLower());
                if (filenameInZip == fileName)
                    replaceThis = true;

                if (!replaceThis)
                {
                    // Copy this one. It is not on the exclude list to remove.
                    byte[] buffer = new byte[theEntry.Size];
                    int size = 1, totalSize = 0;
                    while (size > 0)
                    {
                        size = streamZipInput.Read(buffer, totalSize, buffer.Length - totalSize);
                        totalSize += size;
                    }

                    ZipEntry newEntry = new ZipEntry(theEntry.Name);
                    crc.Reset();
                    crc.Update(buffer);
                    newEntry.DateTime = theEntry.DateTime;
                    newEntry.Size = buffer.Length;
                    newEntry.Crc = crc.Value;
                    streamZipOutput.PutNextEntry(newEntry);
                    streamZipOutput.Write(buffer, 0, buffer.Length);
                }
                else
                {
                    FileStream fileStream = File.OpenRead(filenameOnDisk);
                    // Reads the disk file with a single Read sized to its length and writes those
                    // bytes as the entry's data.
                    byte[] buffer = new byte[fileStream.Length];
                    fileStream.Read(buffer, 0, buffer.Length);
                    ZipEntry newEntry = new ZipEntry(theEntry.Name);
                    crc.Reset();
                    crc.Update(buffer);
                    newEntry.DateTime = DateTime.Now;
                    newEntry.Size = fileStream.Length;
                    newEntry.Crc = crc.Value;
                    streamZipOutput.PutNextEntry(newEntry);
                    streamZipOutput.Write(buffer, 0, buffer.Length);
                    fileStream.Close();
                }
            }

            streamZipInput.Close();
            streamZipOutput.Finish();
            streamZipOutput.Close();

            // The cached list is not reloaded here. Callers such as SetHeader call GetContents
            // afterwards.
            File.Copy(tempFilename, zipFilename, true);
            File.Delete(tempFilename);
        }

        /// <summary>
        /// Replace the header.xml file with a new header string
        /// </summary>
        /// <param name="newHeader"></param>
        public bool SetHeader(string newHeader)
        {
            if (Contents.Count == 0)
                return false;
            string tempFilename = Path.GetTempFileName();
            FileStream theFile = File.Create(tempFilename);
            // UTF-8 without a byte order mark. The second argument makes GetBytes throw on invalid
            // characters rather than replace them.
            UTF8Encoding unicodeEncoding = new UTF8Encoding(false, true);
            byte[] bytesNewHeader = unicodeEncoding.GetBytes(newHeader);
            theFile.Write(bytesNewHeader, 0, bytesNewHeader.Length);
            theFile.Close();

            // Only an existing header.xml entry is replaced. If the pack has none, the archive is
            // rewritten unchanged and the method still returns true.
            UpdateFile("header.xml", tempFilename);

            File.Delete(tempFilename);

            GetContents();

            return true;
        }
        /// <summary>
        /// Cross-checks references in three passes: texture names in text X files, src attributes
        /// in header.xml, then entries that nothing references. Each problem appends a line to
        /// results and clears ok. Referenced .dxscene entries are extracted and validated as packs
        /// in their own right.
        /// </summary>
        public bool Validate(ref string results)
        {
            if (Contents.Count == 0)
                return true;
            if (zipFileAlias == "")
                zipFileAlias = zipFilename;
            // The header is lower-cased once, so every target taken from it is lower case. Entry
            // names are lower-cased before comparing against them.
            string theHeader = header.ToLower();
            int startTo, startFrom = 0;
            string searchString = "src=\"";
            bool ok = true;
            List<string> foundOk = new List<string>();

            //
            // X files
            //
            foreach(PackEntry entry in Contents)
            {
                if(entry.Name.ToLower().EndsWith(".x"))
                {
                    byte[] xData = ReadFile(entry.Name);
                    // Bytes 8 to 10 must spell "txt" for the file to be parsed as text. Any other
                    // value is reported as binary and skipped without clearing ok.
                    if (xData[8] != 't' || xData[9] != 'x' || xData[10] != 't')
                    {
                        results += zipFileAlias + ": " + entry.Name + " is in binary format and so cannot be validated.\r\n";
                        continue;
                    }
                    string xString = new ASCIIEncoding().GetString(xData);
                    string findInX = "TextureFilename";
                    startFrom = 0;
                    for (; (startTo = xString.IndexOf(findInX, startFrom)) >= 0; startFrom = startTo + 1)
                    {
                        // Example: from `TextureFilename { "wood.jpg"; }` the text is cut at "}",
                        // the part after "{" is kept, and spaces, then ";", then quotes are
                        // trimmed, giving wood.jpg.
                        string target = xString.Substring(startTo + findInX.Length);

                        // Find the end of the Texture entry
                        if (target.IndexOf("}") >= 0)
                            target = target.Substring(0, target.IndexOf("}"));

                        // Now get rid of the part up to the open bracket
                        if (target.IndexOf("{") >= 0)
                            target = target.Substring(target.IndexOf("{") + 1);

                        target = target.Trim();
                        target = target.Trim(new char[] { ';' });
                        target = target.Trim(new char[] { '"' });
                        bool foundThisOne = false;
                        foreach (PackEntry thisEntry in Contents)
                        {
                            if (thisEntry.Name.ToLower() == target.ToLower())
                            {
                                foundThisOne = true;
                            }
                        }
                        if (!foundThisOne)
                        {
                            ok = false;
                            results += zipFileAlias + ": " + entry.Name + ", '" + target + "' is referred to in the X file but has not been added as a resource.\r\n";
                        }
                        // Every target goes into foundOk, whether it was found or not, so the
                        // unused-entry pass below counts it as referenced.
                        foundOk.Add(target);
                    }
                }
            }
            //
            // Header File
            //
            startFrom = 0;
            {
                // Example: `<mesh src="Box.x"/>` is lower-cased to give box.x, which is then
                // matched against entry names ignoring case. The next search starts one character
                // past the last match.
                for (; (startTo = theHeader.IndexOf(searchString, startFrom)) >= 0; startFrom = startTo + 1)
                {
                    string target = theHeader.Substring(startTo + searchString.Length);
                    if (target.IndexOf("\"") >= 0)
                        target = target.Substring(0, target.IndexOf("\""));
                    target = target.Trim();
                    bool foundThisOne = false;
                    foreach (PackEntry entry in Contents)
                    {
                        if (entry.Name.ToLower() == target.ToLower())
                        {
                            foundThisOne = true;
                        }
                    }
                    if (!foundThisOne)
                    {
                        ok = false;
                        results += zipFileAlias + ": header.xml, '" + target + "' is referred to in the header but has not been added as a resource.\r\n";
                    }
                    foundOk.Add(target);
                }
                //
                // See if there are any unused ones
                //
                foreach(PackEntry foundEntry in Contents)
                {
                    // header.xml itself is always treated as referenced.
                    bool isInHeader = false;
                    if (foundEntry.Name.ToLower() == "header.xml")
                        isInHeader = true;
                    foreach (string allOkEntry in foundOk)
                    {
                        if (foundEntry.Name.ToLower() == allOkEntry.ToLower())
                        {
                            isInHeader = true;
                        }
                    }
                    if (!isInHeader)
                    {
                        ok = false; 
                        results += zipFileAlias + ": '" + foundEntry.Name + "' has been added as a resource, but is not referred to in either the header or any ASCII X files.\r\n";

                    }
                    else
                    {
                        // Recurse check nested scenes if we are checking one of those
                        if (foundEntry.Name.IndexOf(".dxscene") >= 0)
                        {
                            // Need to unpack the scene
                            string tempFilename = Path.GetTempFileName();
                            // The nested scene is extracted to a temporary file and opened as its
                            // own Pack. Its messages are appended to the same results string,
                            // prefixed with the entry name.
                            UnpackFile(foundEntry.Name, tempFilename);

                            Pack p = new Pack(tempFilename, false);
                            p.zipFileAlias = foundEntry.Name;
                            p.Validate(ref results);

                            // Cleanup
                            File.Delete(tempFilename);

                        }
                    }
                }
            }
            // The pass line is added only when no pass cleared ok. Nested packs add their own pass
            // lines.
            if (ok)
                results += zipFileAlias + ": Passed validation tests OK.\r\n";
            return ok;
        }
        
        /// <summary>
        /// Rebuilds the cached entry list and header text from the archive on disk. It returns
        /// false, leaving the cache untouched, when the path is empty or the file is missing.
        /// </summary>
        private bool GetContents()
        {
            if (zipFilename == "")
                return false;
            if (!File.Exists(zipFilename))
                return false;

            FileInfo fileInfo = new FileInfo(zipFilename);
            long uncompressedSize = 0;
            long compressedSize = 0;

            // Reset stuff
            header = string.Empty;
            // Cleared before reading, so a zero-length file leaves an empty list and an empty
            // header.
            Contents.Clear();

            if (fileInfo.Length == 0)
                return true;

            ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilename));
            ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {
                // Only the file name is stored. Entries in different folders with the same name
                // therefore look alike to every lookup in this class.
                string fileName = Path.GetFileName(theEntry.Name);

                PackEntry newEntry = new PackEntry();
                newEntry.Name = fileName;
                newEntry.DateTime = theEntry.DateTime;
                newEntry.Size = theEntry.Size;
                newEntry.CompressedSize = theEntry.CompressedSize;
                Contents.Add(newEntry);

                compressedSize += theEntry.CompressedSize;
                uncompressedSize += theEntry.Size;

                if (fileName.ToLower() == "header.xml")
                {
                    // The header is read with a single Read call. If that call returns nothing,
                    // scanning stops and any later entries are left out of the list.
                    int size = (int)theEntry.Size;
                    byte[] data = new byte[size];
                    size = s.Read(data, 0, data.Length);
                    if (size <= 0)
                        break;
                    header = Utils.GetStringFromBytes(data);
                }
            }
            s.Close();
            return true;
        }

        /// <summary>
        /// One cached row per archive entry, filled by GetContents from the entry header without
        /// reading the entry's data.
        /// </summary>
        private sealed class PackEntry
        {
            public string Name;
            public long Size;
            public long CompressedSize;
            public DateTime DateTime;
        }
    }
}
