/*
 * Builds chunk files in a temporary game folder and drives the unpack tab to check the result. It
 * covers the output file, the progress display, the log, and the refusals for a wrong file or a
 * missing dll. MakeChunkFile writes a header, a two-entry table, then the stored and zlib-framed
 * data. The test that unpacks copies a dll into the tool's folder first, and the no-dll test
 * deletes it.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace BRARERO.Tests
{
    public class UnpackTests : IDisposable
    {
        /// <summary>
        /// Each test class instance gets its own game folder with a chunk subfolder, removed again
        /// in Dispose.
        /// </summary>
        readonly string game = Path.Combine(Path.GetTempPath(), "unpack-" + Guid.NewGuid().ToString("N"));
        readonly string dll = Path.Combine(FormDriver.BaseDirectory, "oo2core_5_win64.dll");

        public UnpackTests() => Directory.CreateDirectory(Path.Combine(game, "chunk"));

        public void Dispose() => Directory.Delete(game, true);

        static FormDriver OpenUnpackTab()
        {
            var window = new FormDriver();
            // The unpack controls are on the third tab.
            window.Control<TabControl>("modtab").SelectedIndex = 2;
            return window;
        }

        /// <summary>
        /// zlib's framing around a deflate stream: header, data, Adler-32.
        /// </summary>
        static byte[] Zlib(byte[] data)
        {
            var output = new MemoryStream();
            output.Write(new byte[] { 0x78, 0x9C }, 0, 2);
            // leaveOpen keeps output writable after the deflate stream is disposed, and the
            // dispose flushes the last block before the checksum is appended.
            using (var deflate = new DeflateStream(output, CompressionLevel.Optimal, true))
                deflate.Write(data, 0, data.Length);
            uint a = 1, b = 0;
            foreach (var x in data)
            {
                // Adler-32 over the uncompressed bytes, both sums kept modulo 65521.
                a = (a + x) % 65521;
                b = (b + a) % 65521;
            }
            // Reversing BitConverter's little-endian bytes gives the big-endian order zlib stores
            // the checksum in.
            output.Write(BitConverter.GetBytes(b << 16 | a).Reverse().ToArray(), 0, 4);
            return output.ToArray();
        }

        /// <summary>
        /// A chunk file with a stored chunk, then a compressed one; returns the bytes it unpacks to.
        /// </summary>
        byte[] MakeChunkFile(string path)
        {
            // 0x40000 bytes of i*7 wrapped to a byte, so the stored block is not all one value.
            var stored = Enumerable.Range(0, 0x40000).Select(i => (byte)(i * 7)).ToArray();
            // 500 copies of a 21-byte UTF-8 string, 10500 bytes, which compress small enough for
            // the length field.
            var text = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("第二块的内容。", 500)));
            var packed = Zlib(text);
            using (var file = new BinaryWriter(File.Create(path)))
            {
                file.Write(0x00504D43u);
                file.Write(2);
                file.Write(0L);
                // The data starts at 0x20, after 4+4+8 header bytes and two 8-byte entries. Each
                // entry puts the offset above bit 20 and a packed length in the low bits, and the
                // first entry's low bits are zero.
                file.Write(0x20UL << 20);
                // packed.Length must stay below 2^20 or it would spill into the offset bits.
                file.Write((ulong)(0x20 + stored.Length) << 20 | (uint)packed.Length);
                file.Write(stored);
                file.Write(packed);
            }
            return stored.Concat(text).ToArray();
        }

        [Fact]
        public void UnpackWritesTheChunksDataBesideTheTool()
        {
            var chunk = Path.Combine(game, "chunk", "chunkG0.bin");
            var expected = MakeChunkFile(chunk);
            // A stub dll from the stubs output is copied in so the unpack step can run.
            File.Copy(Path.GetFullPath(Path.Combine(FormDriver.BaseDirectory, "../../../../stubs/out/oo2core_5_win64.dll")), dll, true);
            using (var window = OpenUnpackTab())
            {
                window.Answers(chunk);
                window.Click("拆包获取文件_Button");
                Assert.Equal(chunk, window.Control<TextBox>("拆包路径_textBox").Text);
                window.Click("解包Button");
                // The result only appears after window messages are processed, so the test pumps
                // until a message is recorded.
                window.Pump(() => window.Messages.Count > 0);
                Assert.Equal(new[] { "解包完成！" }, window.Messages);
                Assert.Equal(expected, File.ReadAllBytes(Path.Combine(FormDriver.BaseDirectory, "chunkG0.pkg")));
                // Two table entries give a progress value of 2 and the label "2/2".
                Assert.Equal(2, window.Control<ProgressBar>("进度条ProgressBar").Value);
                Assert.Equal("2/2", window.Control<Label>("进度条label").Text);
                Assert.Contains("第1块：压缩", window.Control<TextBox>("进度日志TextBox").Text);
                Assert.True(window.Control<Button>("解包Button").Enabled);
            }
        }

        [Fact]
        public void PickerRejectsAWrongFile()
        {
            var named = Path.Combine(game, "data0.bin");
            var small = Path.Combine(game, "chunk", "chunkG1.bin");
            // One file is outside the chunk folder and not named chunkG, the other is in the
            // folder but only 9999 bytes long. The picker turns down both and leaves the unpack
            // button disabled.
            File.WriteAllBytes(named, new byte[20000]);
            File.WriteAllBytes(small, new byte[9999]);
            using (var window = OpenUnpackTab())
            {
                window.Answers(named);
                window.Click("拆包获取文件_Button");
                window.Answers(small);
                window.Click("拆包获取文件_Button");
                Assert.Equal(new[] { "请选择正确的解包文件！", "请选择正确的解包文件！" }, window.Messages);
                Assert.False(window.Control<Button>("解包Button").Enabled);
            }
        }

        [Fact]
        public void UnpackWithNoDllAsksForIt()
        {
            var chunk = Path.Combine(game, "chunk", "chunkG0.bin");
            MakeChunkFile(chunk);
            // File.Delete does not throw when the dll is already absent.
            File.Delete(dll);
            using (var window = OpenUnpackTab())
            {
                window.Answers(chunk);
                window.Click("拆包获取文件_Button");
                window.Click("解包Button");
                Assert.Equal(new[] { "缺少关键文件：请把怪物猎人世界根目录的oo2core_5_win64.dll文件拷贝到工具的根目录下！" }, window.Messages);
            }
        }
    }
}
