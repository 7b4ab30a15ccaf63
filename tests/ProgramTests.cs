/*
 * Tests the QR-saving routine and the program's behaviour when it runs without a database, each in
 * its own temporary folder that Dispose deletes. The theory writes a PNG through
 * Program.СохранитьQRКод, then checks its size and that ZXing decodes the text with underscores
 * read back as spaces. The fact runs the built exe under mono and expects exit code 1 with no PNG
 * written.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Xunit;
using ZXing;

namespace QRCode.Tests
{
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh folder.
        /// </summary>
        readonly string папка = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose()
        {
            Directory.Delete(папка, true);
        }

        [Theory]
        [InlineData("Test_text", "Test text", 113)]
        // 113 pixels leave a white border of 18 pixels or more, so the symbol is drawn again at 133.
        [InlineData("Иванов_Иван_2024", "Иванов Иван 2024", 133)]
        public void СохранитьQRКод_пишет_PNG_с_текстом(string текст, string ожидается, int размер)
        {
            string файл = Path.Combine(папка, "qr");

            // The arguments follow the command-line order: the output path without an extension,
            // then the text.
            Program.СохранитьQRКод(new[] { файл, текст });

            using (var картинка = new Bitmap(файл + ".png"))
            {
                Assert.Equal(размер, картинка.Width);
                Assert.Equal(размер, картинка.Height);
                Assert.Equal(ожидается, new BarcodeReader().Decode(картинка)?.Text);
            }
        }

        [Fact]
        public void Запуск_без_базы_кончается_кодом_1_без_картинки()
        {
            var старт = new ProcessStartInfo("mono", "\"" + typeof(Program).Assembly.Location + "\" out Test_text")
            {
                WorkingDirectory = папка,
                UseShellExecute = false,
            };
            using (var процесс = Process.Start(старт))
            {
                процесс.WaitForExit();
                Assert.Equal(1, процесс.ExitCode);
            }
            Assert.Empty(Directory.GetFiles(папка, "*.png"));
        }
    }
}
