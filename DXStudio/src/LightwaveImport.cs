/*
 * Checks that a file is a Lightwave scene and scans it line by line. The source is opened as text
 * and two header lines are read. Unless the first line is exactly "LWSC", a message box is shown
 * and false is returned. Otherwise each non-empty line is split on spaces and its first token
 * examined, then the reader is closed and true returned.
 */
using System;
using ICSharpCode.SharpZipLib;
using System.Xml;
using System.IO;
using System.Xml.XPath;

namespace DXStudio
{
    public class LightwaveImport
    {
        public LightwaveImport()
        {
        }

        public bool ImportLightwave(String source, ref String dest)
        {
            String c;
            String[] s;
            StreamReader sr = File.OpenText(source);
            MemoryPack mempack = new MemoryPack();
            mempack.Header = "<?xml version='1.0' encoding='utf-8' standalone='yes' ?><dxmesh version='2.0.0'/>";
            XmlNode xn = mempack.Root;
            c = sr.ReadLine();
            String cversion = sr.ReadLine();
            // The second header line has already been consumed, so the scan below starts at the
            // third line.
            if (c != "LWSC")
            {
                sr.Close();
                Utils.ShowMessageBox("This doesn't appear to be a Lightwave Scene (LWS) file!");
                return false;
            }

            while (!sr.EndOfStream)
            {
                c = sr.ReadLine();
                if (c.Length > 0)
                {
                    if (c.IndexOf(' ') >= 0)
                    {
                        // Split(' ') keeps empty entries, so "LoadObjectLayer 1 x.lwo" gives three
                        // tokens and a double space yields an empty token.
                        s = c.Split(' ');
                    }
                    else
                    {
                        s = new String[1];
                        s[0] = c;
                    }
                    if (s[0] == "LoadObjectLayer")
                    {
                    }
                }
            }
            sr.Close();
            return true;
        }
    }
}
