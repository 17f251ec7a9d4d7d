namespace DXStudio
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml;
	using NAudio.Wave;
	using NVorbis;
	using OggVorbisEncoder;

	/// <summary>
	/// The root form's part of the Director's jobs: watching the files of a document worked on
	/// unpacked, keeping references right when a file is renamed, and changing a sound resource
	/// between WAV and Ogg Vorbis.
	/// </summary>
	public partial class DXStudioRootForm
	{
		/// <summary>
		/// Takes in the changes made to the files of the document unpacked into folder, for as
		/// long as the document stays open (a watch with no program behind it).
		/// </summary>
		private void WatchUnpacked(string folder)
		{
			foreach (MemoryPackEntry mpe in director.pck.Contents)
			{
				if (mpe.Name.ToLower() == MemoryPack.HeaderFilename)
					continue;
				DiskEditEntry de = new DiskEditEntry();
				de.mpe = mpe;
				de.editfile = mpe.DirHint.Length > 0 ? Path.Combine(Path.Combine(folder, mpe.DirHint), mpe.Name) : Path.Combine(folder, mpe.Name);
				if (!File.Exists(de.editfile))
					continue;
				WatchForAbort watch = new WatchForAbort();
				watch.diskeditentry = de;
				watches.Add(watch);
				diskedittimes[de] = File.GetLastWriteTime(de.editfile);
			}
		}

		/// <summary>
		/// Changes the resource's sound format to Ogg Vorbis.
		/// </summary>
		public void ConvertToOGG(MemoryPack pck, string name)
		{
			ConvertSound(pck, name, ".ogg");
		}

		/// <summary>
		/// Changes the resource's sound format to WAV (16 bit).
		/// </summary>
		public void ConvertToWAV(MemoryPack pck, string name)
		{
			ConvertSound(pck, name, ".wav");
		}

		/// <summary>
		/// Puts the sound in the new format beside the old one, points every reference of the
		/// pack (and of the packs inside it) at the new file and removes the old one.
		/// </summary>
		private void ConvertSound(MemoryPack pck, string name, string ext)
		{
			MemoryPackEntry mpe = pck.Find(name);
			string oldext = Path.GetExtension(name).ToLower();
			if (mpe == null || oldext == ext)
				return;
			EditorInfo ei = FindEditor(pck, name);
			if (ei != null)
			{
				Utils.ShowMessageBox("You are editing '" + name + "' in another window.  You must close the editor before you can convert it.", "File Open", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				ShowEditor(ei);
				return;
			}

			byte[] data;
			try
			{
				float[] samples;
				int channels, rate;
				if (oldext == ".ogg")
					ReadOgg(mpe.Data, out samples, out channels, out rate);
				else
					ReadWav(mpe.Data, out samples, out channels, out rate);
				data = ext == ".wav" ? WriteWav(samples, channels, rate) : WriteOgg(samples, channels, rate);
			}
			catch (Exception ex)
			{
				Utils.ShowMessageBox("'" + name + "' could not be converted: " + ex.Message, "Convert Sound", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			string newname = Path.GetFileNameWithoutExtension(name) + ext;
			Utils.MakeFileNameUnique(pck, ref newname);
			pck.AddFile(newname, data);
			RenameFileReferences(pck, name, newname);
			pck.Remove(name);
			pck.ChangedDoc("Convert Sound To " + ext.Substring(1).ToUpper());
		}

		/// <summary>
		/// Points the references to a file of the pack at its new name: those of the pack itself
		/// and, as "..\name", those of the packs inside it.
		/// </summary>
		private void RenameFileReferences(MemoryPack pck, string oldname, string newname)
		{
			RenameReferences(pck.Root, oldname, newname);
			foreach (MemoryPackEntry sub in pck.Contents)
			{
				MemoryPack subpack = sub.IsZIP ? FindMemoryPack(sub.FullSrc) : null;
				if (subpack != null && subpack.Root != null && RenameReferences(subpack.Root, "..\\" + oldname, "..\\" + newname))
					subpack.ChangedDoc("Rename Resource");
			}
		}

		private static bool RenameReferences(XmlNode root, string oldname, string newname)
		{
			List<XmlAttribute> found = MemoryPackEntry.FindReferences(root, oldname, true);
			foreach (XmlAttribute a in found)
				a.Value = newname;
			return found.Count > 0;
		}

		// interleaved samples, -1..1
		private static void ReadWav(byte[] data, out float[] samples, out int channels, out int rate)
		{
			using (WaveFileReader reader = new WaveFileReader(new MemoryStream(data)))
			{
				ISampleProvider provider = reader.ToSampleProvider();
				channels = provider.WaveFormat.Channels;
				rate = provider.WaveFormat.SampleRate;
				samples = ReadAll(delegate(float[] buffer) { return provider.Read(buffer, 0, buffer.Length); });
			}
		}

		private static void ReadOgg(byte[] data, out float[] samples, out int channels, out int rate)
		{
			using (VorbisReader reader = new VorbisReader(new MemoryStream(data), true))
			{
				channels = reader.Channels;
				rate = reader.SampleRate;
				samples = ReadAll(delegate(float[] buffer) { return reader.ReadSamples(buffer, 0, buffer.Length); });
			}
		}

		private delegate int SampleReader(float[] buffer);

		private static float[] ReadAll(SampleReader read)
		{
			List<float> all = new List<float>();
			float[] buffer = new float[16384];
			int n;
			while ((n = read(buffer)) > 0)
			{
				for (int i = 0; i < n; i++)
					all.Add(buffer[i]);
			}
			return all.ToArray();
		}

		private static byte[] WriteWav(float[] samples, int channels, int rate)
		{
			MemoryStream ms = new MemoryStream();
			using (WaveFileWriter writer = new WaveFileWriter(ms, new WaveFormat(rate, 16, channels)))
				writer.WriteSamples(samples, 0, samples.Length);
			return ms.ToArray();
		}

		private static byte[] WriteOgg(float[] samples, int channels, int rate)
		{
			MemoryStream ms = new MemoryStream();
			VorbisInfo info = VorbisInfo.InitVariableBitRate(channels, rate, 0.5f);
			OggStream ogg = new OggStream(new Random().Next());
			ogg.PacketIn(HeaderPacketBuilder.BuildInfoPacket(info));
			ogg.PacketIn(HeaderPacketBuilder.BuildCommentsPacket(new Comments()));
			ogg.PacketIn(HeaderPacketBuilder.BuildBooksPacket(info));
			OggPage page;
			while (ogg.PageOut(out page, true))
				WritePage(ms, page);

			ProcessingState state = ProcessingState.Create(info);
			int frames = samples.Length / channels;
			const int block = 1024;
			float[][] buffer = new float[channels][];
			for (int c = 0; c < channels; c++)
				buffer[c] = new float[block];
			for (int start = 0; start < frames; start += block)
			{
				int count = Math.Min(block, frames - start);
				for (int i = 0; i < count; i++)
				{
					for (int c = 0; c < channels; c++)
						buffer[c][i] = samples[(start + i) * channels + c];
				}
				state.WriteData(buffer, count, 0);
				FlushPackets(ms, ogg, state);
			}
			state.WriteEndOfStream();
			FlushPackets(ms, ogg, state);
			return ms.ToArray();
		}

		private static void FlushPackets(Stream s, OggStream ogg, ProcessingState state)
		{
			OggPacket packet;
			OggPage page;
			while (!ogg.Finished && state.PacketOut(out packet))
			{
				ogg.PacketIn(packet);
				while (!ogg.Finished && ogg.PageOut(out page, false))
					WritePage(s, page);
			}
			// the last page goes out once the stream has ended
			while (ogg.Finished && ogg.PageOut(out page, true))
				WritePage(s, page);
		}

		private static void WritePage(Stream s, OggPage page)
		{
			s.Write(page.Header, 0, page.Header.Length);
			s.Write(page.Body, 0, page.Body.Length);
		}
	}
}
