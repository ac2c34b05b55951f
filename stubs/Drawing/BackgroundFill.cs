// Stand-in for the outside drawing library that the navigation bar renderer uses (not available
// here): background fills, written from the renderer's calls and drawing with GDI+.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ActiproSoftware.Drawing {
	/// <summary>
	/// Represents a fill that draws the background of a rectangle. Fills compare by value.
	/// </summary>
	public abstract class BackgroundFill {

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
		/// Fills the bounds.
		/// </summary>
		public abstract void Draw(Graphics g, Rectangle bounds);
	}

	/// <summary>
	/// Represents a fill with one solid color.
	/// </summary>
	public class SolidColorBackgroundFill : BackgroundFill {
		private Color color;

		public SolidColorBackgroundFill(Color color) {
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

		public override void Draw(Graphics g, Rectangle bounds) {
			using (SolidBrush brush = new SolidBrush(this.color))
				g.FillRectangle(brush, bounds);
		}

		public override bool Equals(object obj) {
			SolidColorBackgroundFill fill = obj as SolidColorBackgroundFill;
			return (fill != null) && (fill.color == this.color);
		}

		public override int GetHashCode() {
			return this.color.GetHashCode();
		}
	}

	/// <summary>
	/// Specifies how a <see cref="TwoColorLinearGradient"/> runs between its colors.
	/// </summary>
	public enum TwoColorLinearGradientStyle {
		Normal
	}

	/// <summary>
	/// Represents a fill that blends from a begin color to an end color along an angle in degrees.
	/// </summary>
	public class TwoColorLinearGradient : BackgroundFill {
		private Color beginColor;
		private Color endColor;
		private float angle;
		private TwoColorLinearGradientStyle style;

		public TwoColorLinearGradient(Color beginColor, Color endColor, float angle, TwoColorLinearGradientStyle style) {
			this.beginColor = beginColor;
			this.endColor = endColor;
			this.angle = angle;
			this.style = style;
		}

		public Color BeginColor {
			get {
				return this.beginColor;
			}
			set {
				if (this.beginColor == value) return;
				this.beginColor = value;
				OnPropertyChanged(EventArgs.Empty);
			}
		}

		public Color EndColor {
			get {
				return this.endColor;
			}
			set {
				if (this.endColor == value) return;
				this.endColor = value;
				OnPropertyChanged(EventArgs.Empty);
			}
		}

		public override void Draw(Graphics g, Rectangle bounds) {
			using (LinearGradientBrush brush = new LinearGradientBrush(bounds, this.beginColor, this.endColor, this.angle))
				g.FillRectangle(brush, bounds);
		}

		public override bool Equals(object obj) {
			TwoColorLinearGradient fill = obj as TwoColorLinearGradient;
			return (fill != null) && (fill.beginColor == this.beginColor) && (fill.endColor == this.endColor) && (fill.angle == this.angle) && (fill.style == this.style);
		}

		public override int GetHashCode() {
			return this.beginColor.GetHashCode() ^ this.endColor.GetHashCode() ^ this.angle.GetHashCode();
		}
	}
}
