/*
 * Tests the PRINETOR.Utils helpers: string encryption, enum display names and values, the MAC
 * address, key and list conversions, and file download. The download test runs its own minimal
 * HTTP server on a loopback TcpListener and compares the file written to disk with the bytes it
 * served.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PRINETOR.Utils;
using PRINETOR.Utils.Extensions;
using Xunit;

namespace WelveLio.Tests
{
    public class UtilsTests
    {
        /// <summary>
        /// One takes its display name and the value 7 from the attribute; SecondChoice has none, so
        /// its display name comes from splitting its name into words.
        /// </summary>
        enum eSample
        {
            [EnumDisplayValue("First choice", 7)]
            One,
            SecondChoice,
        }

        [Fact]
        public void Encryption_RoundTrip_And_EmptyValue()
        {
            var encryption = new Encryption(Enumerable.Range(1, 32).Select(i => (byte)i).ToArray(), new byte[16]);
            // Encrypt and Decrypt share the key and IV given above, so a round trip must return
            // the input.
            string encrypted = encryption.Encrypt("s3cret password");
            Assert.NotEqual("s3cret password", encrypted);
            Assert.Equal("s3cret password", encryption.Decrypt(encrypted));
            // Non-ASCII characters must also survive the round trip.
            Assert.Equal("pässwort €", encryption.Decrypt(encryption.Encrypt("pässwort €")));
            // Empty input encrypts to empty, and a null ciphertext decrypts to empty rather than
            // throwing.
            Assert.Equal("", encryption.Encrypt(""));
            Assert.Equal("", encryption.Decrypt(null));
        }

        [Fact]
        public void EnumDisplayValue_UsesAttributeElseSplitsWords()
        {
            Assert.Equal("First choice", EnumDisplayValue.GetDisplayName(eSample.One));
            Assert.Equal("Second Choice", EnumDisplayValue.GetDisplayName(eSample.SecondChoice));
            Assert.Equal(7, EnumDisplayValue.GetValue(eSample.One));
            // The lookup matches the display name Second Choice even though it is given in lower
            // case.
            Assert.Equal(eSample.SecondChoice, EnumDisplayValue.FindEnum<eSample>("second choice"));
        }

        [Fact]
        public void ComputerHelper_ReadsThisMachinesMacAddress()
        {
            Assert.False(string.IsNullOrEmpty(ComputerHelper.GetMacAddress()));
        }

        [Fact]
        public void ExtensionMethods_ConvertKeysAndLists()
        {
            Assert.Equal('A', Keys.A.ToKeyChar());
            Assert.Equal('7', Keys.NumPad7.ToKeyChar());
            Assert.Equal('5', Keys.D5.ToKeyChar());
            Assert.Equal(new List<double> { 1, 2 }, new List<int> { 1, 2 }.ToDouble());
            // 1.6 gives 2, so ToInt rounds to the nearest whole number rather than cutting off the
            // fraction.
            Assert.Equal(new List<int> { 2, 3 }, new List<double> { 1.6, 3.2 }.ToInt());
            using (var collection = new System.Collections.Concurrent.BlockingCollection<int> { 1, 2, 3 })
            {
                // CompleteAdding lets the consuming partitions end after the three items; a sum of
                // 6 shows each item was taken once.
                collection.CompleteAdding();
                Assert.Equal(6, collection.GetConsumingPartitioner().GetDynamicPartitions().Sum());
            }
        }

        [Fact]
        public async Task DownloadHelper_WritesTheServedFile()
        {
            // The 5000 bytes cycle through 0 to 250, so a lost or shifted byte changes the
            // content.
            byte[] body = Enumerable.Range(0, 5000).Select(i => (byte)(i % 251)).ToArray();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var server = Task.Run(async () =>
            {
                // Four connections are answered: the first two carry a Content-Length, and the
                // last two end only when the connection closes.
                for (int i = 0; i < 4; i++)
                {
                    using (var client = await listener.AcceptTcpClientAsync())
                    using (var stream = client.GetStream())
                    {
                        var reader = new StreamReader(stream);
                        // The request is read up to the blank line that ends its headers before
                        // the reply is sent.
                        while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                        // The second download's server sends no length, only closes the connection.
                        string length = i < 2 ? "Content-Length: " + body.Length + "\r\n" : "";
                        byte[] head = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\n" + length + "Connection: close\r\n\r\n");
                        stream.Write(head, 0, head.Length);
                        stream.Write(body, 0, body.Length);
                    }
                }
            });
            // GetTempFileName creates an empty file, so both downloads write over an existing
            // target.
            string target = Path.GetTempFileName();
            var progress = new List<int>();
            bool done = await DownloadHelper.DownloadFile("http://127.0.0.1:" + port + "/file.bin", target, new Progress<int>(progress.Add), CancellationToken.None);
            Assert.True(done);
            Assert.Equal(body, File.ReadAllBytes(target));
            // A null progress is accepted.
            Assert.True(await DownloadHelper.DownloadFile("http://127.0.0.1:" + port + "/file.bin", target, null, CancellationToken.None));
            listener.Stop();
            Assert.Equal(body, File.ReadAllBytes(target));
            File.Delete(target);
        }
    }
}
