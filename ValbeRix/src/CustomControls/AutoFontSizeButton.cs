/*
 * Shrinks the button's font so its text fits inside the control. On creation it records the
 * starting font, then on creation and on each text change it measures the text at that font. It
 * scales the size down to fit 95% of the height and 85% of the width. Every fit starts again from
 * the recorded font, and the result is never larger than that font.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ValbeRix.CustomControls
{
	public class AutoFontSizeButton : Button
	{
		/// <summary>
		/// Font captured in OnCreateControl; each fit starts from it so repeated text changes never
		/// compound earlier shrinking.
		/// </summary>
		Font orgFont;
		private System.ComponentModel.IContainer components;

		public AutoFontSizeButton()
		{
			InitializeComponent();
		}

		protected override void OnCreateControl()
		{
			// do not use autosize.  this class will determine font size
			base.AutoSize = false;
			// initial font
			this.orgFont = this.Font;
			// create control
			base.OnCreateControl();
			// register for text change event
			this.TextChanged += new EventHandler(AutoFontSizeButton_TextChanged);
			// set font size first time, may have text already
			setFontSize();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		void AutoFontSizeButton_TextChanged(object sender, EventArgs e)
		{
			setFontSize();
		}

		void setFontSize()
		{
			// Empty text leaves the current font unchanged.
			if (this.Text.Length == 0)
			{
				return;
			}

			float maxH = this.Height * 0.95f;
			float maxW = this.Width * 0.85f;

			this.SuspendLayout();

			Font newFont = new Font(this.orgFont, this.orgFont.Style);

			Size txtSize = TextRenderer.MeasureText(this.Text, newFont);
			float ratio1 = maxH / txtSize.Height;
			float ratio2 = maxW / txtSize.Width;

			// Example: a 12pt font measuring 100x20 px on a 100x30 button gives ratio2 = 85/100 =
			// 0.85 and ratio1 = 28.5/20 = 1.425, so the smaller ratio wins and the size becomes 12
			// * 0.85 = 10.2pt.
			float newSize = newFont.Size * Math.Min(ratio2, ratio1);
			// Only shrink: when the text already fits, the copy of the original font keeps its
			// size.
			if (newFont.Size > newSize)
			{
				newFont = new Font(newFont.FontFamily, newSize, newFont.Style);
			}
			this.Font = newFont;

			this.ResumeLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
