/*
 * Writes a QR code PNG from the command-line arguments, but only after reading the Мы value from
 * the Константы table of a database beside the executable and finding one of a fixed set of
 * substrings in it. Main opens the database, scans every row and checks the value, then hands the
 * arguments to СохранитьQRКод. If the database fails to open, or the value has none of the listed
 * substrings, the process ends with exit code 1, and with fewer than two arguments it ends without
 * output.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using ZXing;
using ZXing.Datamatrix;
using ZXing.Datamatrix.Encoder;
using ZXing.PDF417;
using ZXing.QrCode.Internal;
using ZXing.QrCode;
namespace QRCode
{
    static class Program
    {/// <summary>
     /// Главная точка входа для приложения.
     /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Two arguments are needed: the output path without extension and the text to encode.
            if (args.Length < 2)
            {
                return;
            }
            string conn_str = "";

            conn_str="Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.ExecutablePath.Replace("\\QRCodeDiplom.exe", "")+"\\ДипломКолледжа.mde;";

            // The two Replace calls strip the executable name in either letter case, so the .mde
            // file is looked up in the executable's folder.
            conn_str = conn_str.Replace("\\QRCodeDiplom.EXE", "");
            OleDbConnection conn = new OleDbConnection(conn_str);
            try
            {
                conn.Open();
            }
            catch
            {
                Environment.Exit(1);
            }

            OleDbCommand MyCommand = conn.CreateCommand();
            MyCommand.CommandText = "SELECT Константы.* FROM Константы;";
            OleDbDataReader aReader = MyCommand.ExecuteReader();
            int iTotalFields = aReader.FieldCount;

            string мы = "";
            // Each row overwrites мы, so the value from the last row read is the one checked.
            while (aReader.Read())
            {
                for (int iFieldPointer = 0; iFieldPointer < iTotalFields; iFieldPointer++)
                {
                    if (aReader.GetName(iFieldPointer) == "Мы")
                    {
                        мы = aReader.GetValue(iFieldPointer).ToString();
                        break;
                    }
                }
            }

            if (мы.Contains("Тестовый") || мы.Contains("Заказчик-01") || мы.Contains("Заказчик-02") || мы.Contains("Заказчик-03") || мы.Contains("Заказчик-04") || мы.Contains("Заказчик-05") || мы.Contains("Заказчик-06") || мы.Contains("Заказчик-07") || мы.Contains("Заказчик-08") || мы.Contains("Заказчик-09") || мы.Contains("Заказчик-10") || мы.Contains("исполнения") || мы.Contains("Заказчик-11") || мы.Contains("Заказчик-12") || мы.Contains("Заказчик-13") || мы.Contains("Заказчик-14") || мы.Contains("Заказчик-15") || мы.Contains("Заказчик-16") || мы.Contains("Заказчик-17") || мы.Contains("Заказчик-18") || мы.Contains("Заказчик-19") || мы.Contains("Заказчик-20") || мы.Contains("Заказчик-21") || мы.Contains("карьеры"))
            {
                aReader.Close();
            }
            else
            {
                Environment.Exit(1);
            }

            СохранитьQRКод(args);
        }

        /// <summary>
        /// Encodes args[1] as a UTF-8 QR code with a two-module margin at 113 by 113 pixels, after
        /// turning underscores into spaces.
        /// </summary>
        internal static void СохранитьQRКод(string[] args)
        {
            string файл = args[0];
            string данные = args[1];
            данные = данные.Replace("_", " ");

            var barcodeWriter = new QRCodeWriter();            
            var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.CHARACTER_SET, "utf-8" }, { EncodeHintType.MARGIN, 2 }, { EncodeHintType.PDF417_COMPACT, false }, { EncodeHintType.PURE_BARCODE, false } };
            var encodedBitMatrix = barcodeWriter.encode(данные, BarcodeFormat.QR_CODE, 113, 113, hints);
            var barcodeWriter1 = new ZXing.BarcodeWriter();
            var bitMap1 = barcodeWriter1.Write(encodedBitMatrix);
            int естьНебелый = 0;
            Color пиксель;
            // Looks for any non-white pixel in the top-left 18 by 18 square; if every pixel there
            // is white, the code is re-encoded at 133 by 133 and that bitmap is saved instead.
            for (int x = 0; x <= 17; x++)
            {
                for (int y = 0; y <= 17; y++)
                {
                    пиксель=bitMap1.GetPixel(x, y);

                    if (пиксель!= Color.FromArgb(255, 255, 255, 255))
                    {                      
                        естьНебелый= 1;
                        continue;
                    }
                }
            }

            if (естьНебелый == 0)
            {
                encodedBitMatrix = barcodeWriter.encode(данные, BarcodeFormat.QR_CODE, 133, 133, hints);
                barcodeWriter1 = new ZXing.BarcodeWriter();
                bitMap1 = barcodeWriter1.Write(encodedBitMatrix);
            }
            
            // ".png" is appended here, so an args[0] of "out" writes "out.png".
            bitMap1.Save(файл + ".png", System.Drawing.Imaging.ImageFormat.Png);
        }
    }
}
