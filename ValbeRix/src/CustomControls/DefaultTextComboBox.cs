/*
 * A drop-down-list combo box that shows a placeholder text as its first, selected item while
 * closed. The placeholder is removed when the list opens, so only real items can be picked. It is
 * reinserted and reselected when the list closes. The pick is copied into private fields on close
 * and read back through the hiding SelectedIndex, SelectedItem and SelectedValue properties. Items
 * are loaded through SetItems, because the hiding Items property throws outside design mode. A
 * flag makes OnSelectedIndexChanged swallow the events caused by these programmatic edits.
 */
using System;
using System.Windows.Forms;

namespace ValbeRix.CustomControls
{
	/// <summary>
	/// Customzied ComboBox with default text
	/// </summary>
	public class DefaultTextComboBox : ComboBox
	{
		/// <summary>
		/// Placeholder string; empty or whitespace means no placeholder item is shown.
		/// </summary>
		private string defaultText;
		/// <summary>
		/// Snapshot taken on close, while the placeholder is out of the list, so the index counts
		/// real items only.
		/// </summary>
		private int selectedIndex;
		private object selectedItem;
		private object selectedValue;
		/// <summary>
		/// True only around programmatic list edits, so they raise no SelectedIndexChanged.
		/// </summary>
		private bool preventSelectedIndexChangedEvent;
		private System.ComponentModel.IContainer components;

		public DefaultTextComboBox()
		{
			InitializeComponent();

			this.defaultText = "";

			// DropDownList blocks typed text; with key presses suppressed as well, the mouse is
			// the only way to choose.
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			this.KeyDown += new KeyEventHandler(DefaultTextComboBox_KeyDown);
			this.DropDown += new EventHandler(DefaultTextComboBox_DropDown);
			this.DropDownClosed += new EventHandler(DefaultTextComboBox_DropDownClosed);
		}

		public string DefaultText
		{
			get { return this.defaultText; }
			set
			{
				// first, find default text
				int oldIndex = base.Items.IndexOf(this.defaultText);
				// An existing placeholder is replaced in place, even by a blank value; otherwise
				// only a non-blank value is inserted first and selected.
				if (oldIndex >= 0)
				{
					base.Items[oldIndex] = value;
				}
				else if(!string.IsNullOrWhiteSpace(value))
				{
					this.preventSelectedIndexChangedEvent = true;
					base.Items.Insert(0, value);	// if current list has not the default text, add new one at first
					base.SelectedItem = value;
					this.preventSelectedIndexChangedEvent = false;
				}
				this.defaultText = value;
				this.selectedIndex = 0;
			}
		}

		public new int SelectedIndex
		{
			get { return this.selectedIndex; }
		}

		public new object SelectedItem
		{
			get { return this.selectedItem; }
		}

		public new object SelectedValue
		{
			get { return this.selectedValue; }
		}

		/// <summary>
		/// Throws outside design mode so callers must use SetItems, which keeps the placeholder at
		/// index 0; in design mode it returns a new collection bound to this control.
		/// </summary>
		public new ObjectCollection Items
		{
			get
			{
				if (this.DesignMode)
					return new ObjectCollection(this);
				throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Clears the list, puts a non-blank placeholder first and selects it, then appends the
		/// items, all without raising SelectedIndexChanged.
		/// </summary>
		public void SetItems(object[] items)
		{
			this.preventSelectedIndexChangedEvent = true;
			base.Items.Clear();
			if (!string.IsNullOrWhiteSpace(this.defaultText))
			{
				base.Items.Insert(0, this.defaultText);
				base.SelectedItem = this.defaultText;
			}
			base.Items.AddRange(items);
			this.preventSelectedIndexChangedEvent = false;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (!this.preventSelectedIndexChangedEvent)
			{
				base.OnSelectedIndexChanged(e);
			}
		}

		void DefaultTextComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			e.SuppressKeyPress = true;	// disable keyboard selection
		}

		/// <summary>
		/// Remove does nothing when the placeholder is blank and was never added.
		/// </summary>
		void DefaultTextComboBox_DropDown(object sender, EventArgs e)
		{
			// while drop down the list, remove default value to help users select real value
			base.Items.Remove(this.defaultText);
		}

		void DefaultTextComboBox_DropDownClosed(object sender, EventArgs e)
		{
			// when drop down closed, push info and put back default text
			this.selectedIndex = base.SelectedIndex;
			this.selectedItem = base.SelectedItem;
			this.selectedValue = base.SelectedValue;
			// Reinserting at index 0 pushes the user's pick down one place, so the closed box
			// always shows the placeholder and the pick survives only in the snapshot fields.
			if (!string.IsNullOrWhiteSpace(this.DefaultText))
			{
				base.Items.Insert(0, this.DefaultText);
				// prevent call of SelectedIndexChanged event
				this.preventSelectedIndexChangedEvent = true;
				// Selecting the placeholder under the flag keeps this restore from raising
				// SelectedIndexChanged.
				base.SelectedItem = this.defaultText;
				this.preventSelectedIndexChangedEvent = false;
			}
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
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
