// Stand-in for the outside drawing library that the navigation bar renderer uses (not available
// here): text and image drawing helpers, written from the renderer's calls and drawing with GDI+.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace ActiproSoftware.Drawing {
	/// <summary>
	/// Provides methods that draw text and images.
	/// </summary>
	public static class DrawingHelper {

		/// <summary>
		/// Creates a StringFormat; the caller disposes it.
		/// </summary>
		/// <param name="wrap"><c>false</c> to keep the text on one line.</param>
		/// <param name="showHotkeyPrefix"><c>true</c> to underline the character after an ampersand; <c>false</c> to draw ampersands as they are.</param>
		public static StringFormat GetStringFormat(StringAlignment alignment, StringAlignment lineAlignment, StringTrimming trimming, bool wrap, bool showHotkeyPrefix) {
			StringFormat format = new StringFormat();
			format.Alignment = alignment;
			format.LineAlignment = lineAlignment;
			format.Trimming = trimming;
			if (!wrap)
				format.FormatFlags |= StringFormatFlags.NoWrap;
			format.HotkeyPrefix = (showHotkeyPrefix) ? HotkeyPrefix.Show : HotkeyPrefix.None;
			return format;
		}

		/// <summary>
		/// Draws text in a color within the bounds.
		/// </summary>
		public static void DrawString(Graphics g, string text, Font font, Color color, Rectangle bounds, StringFormat format) {
			using (SolidBrush brush = new SolidBrush(color))
				g.DrawString(text, font, brush, bounds, format);
		}

		/// <summary>
		/// Draws an image, turned as asked, scaled to the size given at an opacity from 0 to 1.
		/// </summary>
		public static void DrawImage(Graphics g, Image image, int x, int y, int width, int height, float opacity, RotateFlipType rotateFlipType) {
			ColorMatrix matrix = new ColorMatrix();
			matrix.Matrix33 = opacity;
			using (Image turned = Turn(image, rotateFlipType))
				Draw(g, turned, new Rectangle(x, y, width, height), matrix);
		}

		/// <summary>
		/// Draws the shape of an image, turned as asked, in black at an opacity from 0 to 1.
		/// </summary>
		public static void DrawImageShadow(Graphics g, Image image, int x, int y, float opacity, RotateFlipType rotateFlipType) {
			ColorMatrix matrix = new ColorMatrix();
			matrix.Matrix00 = 0;
			matrix.Matrix11 = 0;
			matrix.Matrix22 = 0;
			matrix.Matrix33 = opacity;
			using (Image turned = Turn(image, rotateFlipType))
				Draw(g, turned, new Rectangle(x, y, turned.Width, turned.Height), matrix);
		}

		private static Image Turn(Image image, RotateFlipType rotateFlipType) {
			Image turned = (Image)image.Clone();
			turned.RotateFlip(rotateFlipType);
			return turned;
		}

		private static void Draw(Graphics g, Image image, Rectangle bounds, ColorMatrix matrix) {
			using (ImageAttributes attributes = new ImageAttributes()) {
				attributes.SetColorMatrix(matrix);
				g.DrawImage(image, bounds, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
		}
	}
}
