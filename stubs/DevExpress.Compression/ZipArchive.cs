// Stand-in for DevExpress.Compression (commercial, not served here): reads a zip file by handing on
// to System.IO.Compression. Only the members this code base calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DevExpress.Compression
{
    public class ZipArchive : IDisposable, IEnumerable<ZipItem>
    {
        private readonly System.IO.Compression.ZipArchive _archive;

        private ZipArchive(System.IO.Compression.ZipArchive archive)
        {
            _archive = archive;
        }

        public static ZipArchive Read(string path)
        {
            return new ZipArchive(System.IO.Compression.ZipFile.OpenRead(path));
        }

        public IEnumerator<ZipItem> GetEnumerator()
        {
            return _archive.Entries.Select(e => new ZipItem(e)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
            _archive.Dispose();
        }
    }

    public class ZipItem
    {
        private readonly System.IO.Compression.ZipArchiveEntry _entry;

        internal ZipItem(System.IO.Compression.ZipArchiveEntry entry)
        {
            _entry = entry;
        }

        public void Extract(Stream stream)
        {
            using (Stream source = _entry.Open())
            {
                source.CopyTo(stream);
            }
        }
    }
}
