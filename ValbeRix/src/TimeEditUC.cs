/*
 * A Windows Forms control that edits a time of day through four drop-down lists for hour, minute,
 * second and hundredths. Each list starts with a "*" entry. Init fills the lists from a
 * LannonexTime and stores a tag. Each selection change rebuilds the time through GetTime and
 * raises TimeChangedEvent with that time and the tag. The byte value 255 maps to the "*" entry
 * both when lists are filled and when they are read back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lannonex.Data;

namespace ValbeRix
{
    public class TimeEditUC : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set by Init and passed unchanged in each TimeChangedEventArgs.
        /// </summary>
        private object tag;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ComboBox comboBoxHundredths;

        private System.Windows.Forms.ComboBox comboBoxSecond;

        private System.Windows.Forms.ComboBox comboBoxMinute;

        private System.Windows.Forms.ComboBox comboBoxHour;

        public event EventHandler<TimeChangedEventArgs> TimeChangedEvent;

        public TimeEditUC()
        {
            this.InitializeComponent();
        }

        public Lannonex.Data.LannonexTime GetTime()
        {
            byte hour = (byte)255;
            byte minute = (byte)255;
            byte second = (byte)255;
            byte hundredths = (byte)255;
            // Index 0 is "*" and leaves 255; an empty list (index -1) does too. Index n gives n -
            // 1, e.g. hour index 9 yields 8.
            if (this.comboBoxHour.SelectedIndex > 0)
            {
                hour = (byte)(this.comboBoxHour.SelectedIndex - 1);
            }

            if (this.comboBoxMinute.SelectedIndex > 0)
            {
                minute = (byte)(this.comboBoxMinute.SelectedIndex - 1);
            }

            if (this.comboBoxSecond.SelectedIndex > 0)
            {
                second = (byte)(this.comboBoxSecond.SelectedIndex - 1);
            }

            if (this.comboBoxHundredths.SelectedIndex > 0)
            {
                hundredths = (byte)(this.comboBoxHundredths.SelectedIndex - 1);
            }

            return new Lannonex.Data.LannonexTime(hour, minute, second, hundredths);
        }

        /// <summary>
        /// Items are "*" then start..end, so value v selects index v + 1. With start 0, v must lie
        /// within 0..end or setting SelectedIndex throws; 255 selects "*".
        /// </summary>
        private void initComboBox(ComboBox comboBox, int start, int end, byte value)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add("*");
            for (int i = start; i <= end; i++)
            {
                comboBox.Items.Add(i);
            }

            if (value == 255)
            {
                comboBox.SelectedIndex = 0;
                return;
            }

            comboBox.SelectedIndex = value + 1;
        }

        public void Init(Lannonex.Data.LannonexTime lannonexTime, Color? backColor = null, object tag = null, Point? location = null)
        {
            if (backColor.HasValue)
            {
                this.BackColor = backColor.Value;
            }

            this.tag = tag;
            if (location.HasValue)
            {
                this.Location = location.Value;
            }

            // Filling each list changes its selection and can raise TimeChangedEvent mid-way,
            // while lists not yet filled still read as "*".
            this.initComboBox(this.comboBoxHour, 0, 23, lannonexTime.Hour);
            this.initComboBox(this.comboBoxMinute, 0, 59, lannonexTime.Minute);
            this.initComboBox(this.comboBoxSecond, 0, 59, lannonexTime.Second);
            this.initComboBox(this.comboBoxHundredths, 0, 99, lannonexTime.Hundredths);
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no subscribers GetTime is skipped entirely.
            if (this.TimeChangedEvent != null)
            {
                TimeChangedEventArgs args = new TimeChangedEventArgs(this.GetTime(), this.tag);
                this.TimeChangedEvent.Invoke(this, args);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBoxHundredths = new System.Windows.Forms.ComboBox();
            this.comboBoxSecond = new System.Windows.Forms.ComboBox();
            this.comboBoxMinute = new System.Windows.Forms.ComboBox();
            this.comboBoxHour = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.Label labelHundredths = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelSecond = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelMinute = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelHour = new System.Windows.Forms.Label();
            this.SuspendLayout();
            labelHundredths.AutoSize = true;
            labelHundredths.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelHundredths.Location = new System.Drawing.Point(143, 5);
            labelHundredths.Name = "labelHundredths";
            labelHundredths.Size = new System.Drawing.Size(39, 13);
            labelHundredths.TabIndex = 25;
            labelHundredths.Text = "1/100:";
            labelSecond.AutoSize = true;
            labelSecond.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelSecond.Location = new System.Drawing.Point(102, 6);
            labelSecond.Name = "labelSecond";
            labelSecond.Size = new System.Drawing.Size(29, 13);
            labelSecond.TabIndex = 23;
            labelSecond.Text = "Sek:";
            labelMinute.AutoSize = true;
            labelMinute.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelMinute.Location = new System.Drawing.Point(57, 5);
            labelMinute.Name = "labelMinute";
            labelMinute.Size = new System.Drawing.Size(27, 13);
            labelMinute.TabIndex = 21;
            labelMinute.Text = "Min:";
            labelHour.AutoSize = true;
            labelHour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelHour.Location = new System.Drawing.Point(10, 5);
            labelHour.Name = "labelHour";
            labelHour.Size = new System.Drawing.Size(26, 13);
            labelHour.TabIndex = 19;
            labelHour.Text = "Std:";
            this.comboBoxHundredths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHundredths.FormattingEnabled = true;
            this.comboBoxHundredths.Location = new System.Drawing.Point(142, 22);
            this.comboBoxHundredths.Name = "comboBoxHundredths";
            this.comboBoxHundredths.Size = new System.Drawing.Size(40, 21);
            this.comboBoxHundredths.TabIndex = 26;
            this.comboBoxHundredths.SelectedIndexChanged += new System.EventHandler(comboBox_SelectedIndexChanged);
            this.comboBoxSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSecond.FormattingEnabled = true;
            this.comboBoxSecond.Location = new System.Drawing.Point(96, 22);
            this.comboBoxSecond.Name = "comboBoxSecond";
            this.comboBoxSecond.Size = new System.Drawing.Size(40, 21);
            this.comboBoxSecond.TabIndex = 24;
            this.comboBoxSecond.SelectedIndexChanged += new System.EventHandler(comboBox_SelectedIndexChanged);
            this.comboBoxMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinute.FormattingEnabled = true;
            this.comboBoxMinute.Location = new System.Drawing.Point(50, 22);
            this.comboBoxMinute.Name = "comboBoxMinute";
            this.comboBoxMinute.Size = new System.Drawing.Size(40, 21);
            this.comboBoxMinute.TabIndex = 22;
            this.comboBoxMinute.SelectedIndexChanged += new System.EventHandler(comboBox_SelectedIndexChanged);
            this.comboBoxHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHour.FormattingEnabled = true;
            this.comboBoxHour.Location = new System.Drawing.Point(4, 22);
            this.comboBoxHour.Name = "comboBoxHour";
            this.comboBoxHour.Size = new System.Drawing.Size(40, 21);
            this.comboBoxHour.TabIndex = 20;
            this.comboBoxHour.SelectedIndexChanged += new System.EventHandler(comboBox_SelectedIndexChanged);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.comboBoxHundredths);
            this.Controls.Add(labelHundredths);
            this.Controls.Add(this.comboBoxSecond);
            this.Controls.Add(labelSecond);
            this.Controls.Add(this.comboBoxMinute);
            this.Controls.Add(labelMinute);
            this.Controls.Add(this.comboBoxHour);
            this.Controls.Add(labelHour);
            base.Name = "TimeEditUC";
            base.Size = new System.Drawing.Size(186, 55);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
