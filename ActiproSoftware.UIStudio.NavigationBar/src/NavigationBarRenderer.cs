using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.NavigationBar {
	/// <summary>
	/// Represents the base class for a renderer that draws a <see cref="NavigationBar"/> and its elements.
	/// </summary>
	public abstract class NavigationBarRenderer : IDisposable {

		/// <summary>
		/// The height of a NavigationPaneButton in the bar, and the width of the square its large image is centred in.
		/// </summary>
		public const int NavigationPaneButtonHeight = 32;

		/// <summary>
		/// The width of a NavigationPaneButton in the overflow area.
		/// </summary>
		public const int NavigationPaneButtonOverflowWidth = 24;

		// Fields
		private bool resetAllPropertiesOnSystemColorChange = true;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event EventHandler PropertyChanged;

		/// <summary>
		/// Releases all resources used by the NavigationBarRenderer.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the unmanaged resources used by the NavigationBarRenderer and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing) {}

		/// <summary>
		/// Raises the <see cref="PropertyChanged"/> event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected virtual void OnPropertyChanged(EventArgs e) {
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, e);
		}

		/// <summary>
		/// Gets or sets whether all properties are reset when the colors they are based on change.
		/// </summary>
		/// <value><c>true</c> to reset every property; <c>false</c> to reset only those still at their default values.</value>
		[Category("Behavior")]
		[Description("Whether all properties are reset when the colors they are based on change.")]
		public bool ResetAllPropertiesOnSystemColorChange {
			get {
				return this.resetAllPropertiesOnSystemColorChange;
			}
			set {
				if (this.resetAllPropertiesOnSystemColorChange == value) return;
				this.resetAllPropertiesOnSystemColorChange = value;
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		///	Resets the <see cref="ResetAllPropertiesOnSystemColorChange"/> property to its default status.
		/// </summary>
		public abstract void ResetResetAllPropertiesOnSystemColorChange();
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public abstract bool ShouldSerializeResetAllPropertiesOnSystemColorChange();

		/// <summary>
		/// Resets all properties to their default values.
		/// </summary>
		/// <param name="force"><c>true</c> to override checks to see if a property has been changed.</param>
		protected virtual void ResetAll(bool force) {
			if ((force) || (!this.ShouldSerializeResetAllPropertiesOnSystemColorChange()))
				this.ResetResetAllPropertiesOnSystemColorChange();
		}

		/// <summary>
		/// Draws the background of a NavigationBar.
		/// </summary>
		public abstract void DrawNavigationBarBackground(PaintEventArgs e, Rectangle bounds, NavigationBar navigationBar);

		/// <summary>
		/// Draws the header of a NavigationBar.
		/// </summary>
		public abstract void DrawNavigationBarHeader(PaintEventArgs e, Rectangle bounds, NavigationBar navigationBar);

		/// <summary>
		/// Draws the header of a NavigationBarPanel.
		/// </summary>
		public abstract void DrawNavigationBarHeader(PaintEventArgs e, Rectangle bounds, NavigationBarPanel navigationBarPanel);

		/// <summary>
		/// Draws the overflow area in a NavigationBar.
		/// </summary>
		public abstract void DrawNavigationBarOverflowArea(PaintEventArgs e, Rectangle bounds, NavigationBar navigationBar);

		/// <summary>
		/// Draws a NavigationBarOverflowMenuButton.
		/// </summary>
		public abstract void DrawNavigationBarOverflowMenuButton(PaintEventArgs e, Rectangle bounds, NavigationBarOverflowMenuButton menuButton);

		/// <summary>
		/// Draws the background for a NavigationBarPanel.
		/// </summary>
		public abstract void DrawNavigationBarPanelBackground(PaintEventArgs e, Rectangle bounds, NavigationBarPanel navigationBarPanel);

		/// <summary>
		/// Draws the splitter area in a NavigationBar.
		/// </summary>
		public abstract void DrawNavigationBarSplitter(PaintEventArgs e, Rectangle bounds, NavigationBar navigationBar);

		/// <summary>
		/// Draws the background of a NavigationPane.
		/// </summary>
		public abstract void DrawNavigationPaneBackground(PaintEventArgs e, Rectangle bounds, NavigationPane navigationPane);

		/// <summary>
		/// Draws a NavigationPaneButton.
		/// </summary>
		public abstract void DrawNavigationPaneButton(PaintEventArgs e, Rectangle bounds, NavigationPaneButton button);

		/// <summary>
		/// Measures the header of a NavigationBar.
		/// </summary>
		public abstract Size MeasureNavigationBarHeader(Graphics g, NavigationBar navigationBar);

		/// <summary>
		/// Measures the header of a NavigationBarPanel.
		/// </summary>
		public abstract Size MeasureNavigationBarHeader(Graphics g, NavigationBarPanel navigationBarPanel);
	}
}
