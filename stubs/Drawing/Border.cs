// Stand-in for the outside drawing library that the navigation bar renderer uses (not available
// here): borders, written from the renderer's calls and drawing with GDI+.
using System;
using System.Drawing;

namespace ActiproSoftware.Drawing {
	/// <summary>
	/// Specifies the sides of a rectangle.
	/// </summary>
	[Flags]
	public enum Sides {
		Top		= 1,
		Bottom	= 2,
		Left	= 4,
		Right	= 8,
		All		= Top | Bottom | Left | Right
	}

	/// <summary>
	/// Represents a border drawn inside the edges of a rectangle. Borders compare by value.
	/// </summary>
	public abstract class Border {

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event EventHandler PropertyChanged;

		/// <summary>
		/// Raises the <see cref="PropertyChanged"/> event.
		/// </summary>
		protected virtual void OnPropertyChanged(EventArgs e) {
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, e);
		}

		/// <summary>
		/// Returns the width in pixels that the border takes on each side.
		/// </summary>
		public abstract int GetBorderWidth();

		/// <summary>
		/// Draws the border on all sides of the bounds.
		/// </summary>
		public void Draw(Graphics g, Rectangle bounds) {
			this.Draw(g, bounds, Sides.All);
		}

		/// <summary>
		/// Draws the border on the sides given.
		/// </summary>
		public abstract void Draw(Graphics g, Rectangle bounds, Sides sides);
	}

	/// <summary>
	/// Specifies the style of a <see cref="SimpleBorder"/>.
	/// </summary>
	public enum SimpleBorderStyle {
		Solid
	}

	/// <summary>
	/// Represents a border of one color.
	/// </summary>
	public class SimpleBorder : Border {
		private SimpleBorderStyle style;
		private Color color;

		public SimpleBorder(SimpleBorderStyle style, Color color) {
			this.style = style;
			this.color = color;
		}

		public Color Color {
			get {
				return this.color;
			}
			set {
				if (this.color == value) return;
				this.color = value;
				OnPropertyChanged(EventArgs.Empty);
			}
		}

		public override int GetBorderWidth() {
			// A solid border is one pixel wide
			return 1;
		}

		public override void Draw(Graphics g, Rectangle bounds, Sides sides) {
			int width = this.GetBorderWidth();
			using (SolidBrush brush = new SolidBrush(this.color)) {
				if ((sides & Sides.Top) == Sides.Top)
					g.FillRectangle(brush, bounds.Left, bounds.Top, bounds.Width, width);
				if ((sides & Sides.Bottom) == Sides.Bottom)
					g.FillRectangle(brush, bounds.Left, bounds.Bottom - width, bounds.Width, width);
				if ((sides & Sides.Left) == Sides.Left)
					g.FillRectangle(brush, bounds.Left, bounds.Top, width, bounds.Height);
				if ((sides & Sides.Right) == Sides.Right)
					g.FillRectangle(brush, bounds.Right - width, bounds.Top, width, bounds.Height);
			}
		}

		public override bool Equals(object obj) {
			SimpleBorder border = obj as SimpleBorder;
			return (border != null) && (border.style == this.style) && (border.color == this.color);
		}

		public override int GetHashCode() {
			return this.color.GetHashCode();
		}
	}
}
