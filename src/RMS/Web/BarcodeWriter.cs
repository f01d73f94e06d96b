/*
 * Lets ZXing encode to a System.Drawing Bitmap. The writer installs BitmapRenderer, which paints
 * one pixel per matrix cell, black when the cell is set and white otherwise, with no scaling or
 * margin beyond what the BitMatrix already holds.
 */
using System.Drawing;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing
{
    /// <summary>Barcode writer that renders to a System.Drawing Bitmap (ZXing.Net's net10 build has only the generic writer).</summary>
    public class BarcodeWriter : BarcodeWriter<Bitmap>
    {
        public BarcodeWriter() => Renderer = new BitmapRenderer();
    }

    public class BitmapRenderer : IBarcodeRenderer<Bitmap>
    {
        /// <summary>
        /// Both overloads ignore the encoding options.
        /// </summary>
        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content) => Render(matrix, format, content, null);

        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            var bitmap = new Bitmap(matrix.Width, matrix.Height);
            for (var y = 0; y < matrix.Height; y++)
                for (var x = 0; x < matrix.Width; x++)
                    bitmap.SetPixel(x, y, matrix[x, y] ? Color.Black : Color.White);
            return bitmap;
        }
    }
}
