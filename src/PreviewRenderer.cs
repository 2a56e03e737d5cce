using System.Drawing;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;

namespace App.Grids
{
    /// <summary>
    /// Renders the previews of the file grid's tooltip: a blank image for the file and a PDF's first page as text.
    /// </summary>
    internal static class PreviewRenderer
    {
        public enum ImageKind { Small, Large }

        public enum RenderMode { Text }

        public static Image LoadImage(FileInfo file, ImageKind kind)
        {
            int size = kind == ImageKind.Large ? 32 : 16;
            return file.Exists ? new Bitmap(size, size) : null;
        }

        public static Image RenderPage(string fileName, int width, int height, RenderMode mode)
        {
            string text;
            using (PdfDocument document = PdfDocument.Open(fileName))
            {
                text = document.GetPages().First().Text;
            }
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                graphics.DrawString(text, SystemFonts.DefaultFont, Brushes.Black, new RectangleF(0, 0, width, height));
            }
            return bitmap;
        }
    }
}
