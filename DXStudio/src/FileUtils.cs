using System;
using System.Collections.Generic;
using System.IO;

namespace DXStudio
{
	/// <summary>
	/// Finding files on disk.
	/// </summary>
	public static class FileUtils
	{
		/// <summary>
		/// Every file in the folder and its subfolders; folders that cannot be read are skipped.
		/// </summary>
		public static List<FileInfo> FindAllFiles(DirectoryInfo dir)
		{
			List<FileInfo> files = new List<FileInfo>();
			try
			{
				files.AddRange(dir.GetFiles());
				foreach (DirectoryInfo sub in dir.GetDirectories())
				{
					files.AddRange(FindAllFiles(sub));
				}
			}
			catch (UnauthorizedAccessException)
			{
			}
			catch (DirectoryNotFoundException)
			{
			}
			return files;
		}

		/// <summary>
		/// True if the file name has the extension (given without the dot), in any case.
		/// </summary>
		public static bool MatchExtension(string filename, string extension)
		{
			return string.Equals(Path.GetExtension(filename).TrimStart('.'), extension, StringComparison.OrdinalIgnoreCase);
		}
	}
}
