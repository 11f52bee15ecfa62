/*
 * Shrinks the label's font so its text fits in 95% of the control's height and width. The starting
 * font is recorded once on creation. Each fit on creation or text change is measured from that
 * font. The size is never enlarged past the original and never reduced below 6pt.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ValbeRix.CustomControls
{
	public class AutoFontSizeLabel : Label
	{
		/// <summary>
		/// Font captured in OnCreateControl; fitting always measures from it, so shrinking does not
		/// accumulate over text changes.
		/// </summary>
		Font orgFont;
		private System.ComponentModel.IContainer components;

		public AutoFontSizeLabel()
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
			this.TextChanged += new EventHandler(AutoFontSizeLabel_TextChanged);
			// set font size first time, may have text already
			setFontSize();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		void AutoFontSizeLabel_TextChanged(object sender, EventArgs e)
		{
			setFontSize();
		}

		void setFontSize()
		{
			// Empty text keeps whatever font is current.
			if (this.Text.Length == 0)
			{
				return;
			}

			float maxH = this.Height * 0.95f;
			float maxW = this.Width * 0.95f;

			this.SuspendLayout();

			Font newFont = new Font(this.orgFont, this.orgFont.Style);

			Size txtSize = TextRenderer.MeasureText(this.Text, newFont);
			float ratio1 = maxH / txtSize.Height;
			float ratio2 = maxW / txtSize.Width;

			// Example: a 10pt font measuring 200x16 px in a 40x20 label gives ratio2 = 38/200 =
			// 0.19 and ratio1 = 19/16 = 1.1875, so 10 * 0.19 = 1.9pt, which the floor below raises
			// to 6pt.
			float newSize = newFont.Size * Math.Min(ratio2, ratio1);
			// Text needing less than 6pt gets 6pt and may then overflow the label.
			if (newSize < 6.0f)
			{
				newSize = 6.0f;
			}
			// When the floor lifts newSize to or above the original size, the original font is
			// kept, so the floor never enlarges it.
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
