// Replacement for the Quricol QR-code library (Quricol.Barcode: QRCode.GetPng and
// ErrorCorrectionLevel), a native wrapper that is not served. Its one caller, CFDIV33.CodigoQRImagen,
// asks for the invoice's verification URL as a PNG: GetPng(stream, text, 2, 4, M), that is 2 pixels
// per module, a quiet zone of 4 modules, error correction M. This hands on to the NuGet package
// QRCoder (QRCodeGenerator + PngByteQRCode, which need no System.Drawing). Only the members that
// code calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Quricol.Barcode
{
    /// <summary>Error correction level of the QR code.</summary>
    public enum ErrorCorrectionLevel
    {
        /// <summary>Medium: about 15% of the code can be restored.</summary>
        M
    }

    public static class QRCode
    {
        /// <summary>Quiet zone that QRCoder puts round its module matrix, in modules.</summary>
        const int QRCoderQuietZone = 4;

        /// <summary>
        /// Writes a PNG of the QR code of text into stream at its position, black on white,
        /// pixelSize pixels per module with a quiet zone of margin modules on each side, then
        /// moves the stream back to where the PNG begins, so that it can be read straight away
        /// (Image.FromStream).
        /// </summary>
        public static void GetPng(Stream stream, string text, int pixelSize, int margin, ErrorCorrectionLevel level)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            if (text == null) throw new ArgumentNullException("text");
            if (pixelSize < 1) throw new ArgumentOutOfRangeException("pixelSize", "At least one pixel per module.");
            if (margin < 0) throw new ArgumentOutOfRangeException("margin", "The quiet zone cannot be negative.");

            byte[] png;
            using (QRCoder.QRCodeGenerator generator = new QRCoder.QRCodeGenerator())
            using (QRCoder.QRCodeData data = generator.CreateQrCode(text, ToQRCoder(level)))
            {
                // QRCoder's matrix carries a quiet zone of 4 modules; give it the margin asked for.
                if (margin != QRCoderQuietZone)
                    data.ModuleMatrix = WithQuietZone(data.ModuleMatrix, margin);
                using (QRCoder.PngByteQRCode renderer = new QRCoder.PngByteQRCode(data))
                    png = renderer.GetGraphic(pixelSize, true);
            }

            long start = stream.CanSeek ? stream.Position : 0;
            stream.Write(png, 0, png.Length);
            stream.Flush();
            if (stream.CanSeek)
                stream.Position = start;
        }

        static QRCoder.QRCodeGenerator.ECCLevel ToQRCoder(ErrorCorrectionLevel level)
        {
            switch (level)
            {
                case ErrorCorrectionLevel.M:
                    return QRCoder.QRCodeGenerator.ECCLevel.M;
                default:
                    throw new ArgumentOutOfRangeException("level");
            }
        }

        /// <summary>The same symbol with a quiet zone of margin modules instead of QRCoder's 4.</summary>
        static List<BitArray> WithQuietZone(List<BitArray> matrix, int margin)
        {
            int symbol = matrix.Count - 2 * QRCoderQuietZone;
            int size = symbol + 2 * margin;
            List<BitArray> result = new List<BitArray>(size);
            for (int y = 0; y < size; y++)
            {
                BitArray row = new BitArray(size);
                int sy = y - margin;
                if (sy >= 0 && sy < symbol)
                    for (int x = 0; x < symbol; x++)
                        row[x + margin] = matrix[sy + QRCoderQuietZone][x + QRCoderQuietZone];
                result.Add(row);
            }
            return result;
        }
    }
}
