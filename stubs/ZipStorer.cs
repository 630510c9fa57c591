// Stand-in for the ZipStorer library, which NuGet does not serve: only the members that
// Program.cs calls, handing the work on to the framework's ZipArchive.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.IO.Compression {
	public class ZipStorer : IDisposable {
		public enum Compression : ushort { Store = 0, Deflate = 8 }

		public class ZipFileEntry {
			public string FilenameInZip;
		}

		private readonly ZipArchive _archive;

		private ZipStorer(string filename, FileMode fileMode, ZipArchiveMode archiveMode) {
			_archive = new ZipArchive(new FileStream(filename, fileMode), archiveMode);
		}

		/// <summary>
		/// The comment argument is ignored in this stub, unlike ZipStorer, which writes it into the
		/// archive as the zip comment.
		/// </summary>
		public static ZipStorer Create(string filename, string comment) {
			return new ZipStorer(filename, FileMode.Create, ZipArchiveMode.Create);
		}

		public static ZipStorer Open(string filename, FileAccess access) {
			return new ZipStorer(filename, FileMode.Open, access == FileAccess.Read ? ZipArchiveMode.Read : ZipArchiveMode.Update);
		}

		public void AddFile(Compression method, string pathname, string filenameInZip, string comment) {
			using (var stream = File.OpenRead(pathname)) {
				AddStream(method, filenameInZip, stream, File.GetLastWriteTime(pathname), comment);
			}
		}

		/// <summary>
		/// The comment argument is dropped here as well, whereas ZipStorer keeps it with the entry.
		/// </summary>
		public void AddStream(Compression method, string filenameInZip, Stream source, DateTime modTime, string comment) {
			var entry = _archive.CreateEntry(filenameInZip, method == Compression.Store ? CompressionLevel.NoCompression : CompressionLevel.Optimal);
			entry.LastWriteTime = modTime;
			using (var target = entry.Open()) {
				source.CopyTo(target);
			}
		}

		public List<ZipFileEntry> ReadCentralDir() {
			return _archive.Entries.Select(e => new ZipFileEntry { FilenameInZip = e.FullName }).ToList();
		}

		public bool ExtractFile(ZipFileEntry entry, string filename) {
			Directory.CreateDirectory(Path.GetDirectoryName(filename));
			_archive.GetEntry(entry.FilenameInZip).ExtractToFile(filename, true);
			return true;
		}

		public void Dispose() {
			_archive.Dispose();
		}
	}
}
