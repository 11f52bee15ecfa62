/*
 * Edits a per-character mask for object names, along with valid delimiter and invalid character
 * sets, loaded from and saved to mainForm.PrjSettings. The mask text in textBoxObjNameMask is the
 * single source: fillGrid rebuilds one grid row per mask character, and the length spinner, the
 * clipboard paste and grid edits each rewrite that text. Settings are saved only after
 * validateAttributes passes, either when the dialog closes with OK or before a check button opens
 * its result dialog.
 */
using ALROREN.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using TenTec.Windows.iGridLib;
using ValbeRix.Properties;

namespace ValbeRix
{
  public partial class PlausibilityObjNameForm : Form
  {
    MainForm mainForm;

    public PlausibilityObjNameForm(MainForm mainForm)
    {
      InitializeComponent();
      this.mainForm = mainForm;
      this.ActiveControl = extGrid;
      // Grid columns must exist before fillGrid adds rows, so initGrid runs first inside
      // initControls.
      initControls();
    }

    private void initControls()
    {
      toolTip.SetToolTip(buttonPasteObjName, Resources.IDS_PASTE_OBJNAME);
      initGrid();
      // Blank stored sets fall back to defaults, so the delimiter box is never empty on open and
      // passes validation unless the user clears it.
      textBoxValidDelimiterChars.Text = mainForm.PrjSettings.PlausibilityObjNameValidDelimiterChars.Trim();
      if (string.IsNullOrWhiteSpace(textBoxValidDelimiterChars.Text))
      {
        textBoxValidDelimiterChars.Text = "-_";
      }
      textBoxInvalidChars.Text = mainForm.PrjSettings.PlausibilityObjNameInvalidChars.Trim();
      if (string.IsNullOrWhiteSpace(textBoxInvalidChars.Text))
      {
        textBoxInvalidChars.Text = "?/\\*";
      }
      textBoxObjNameMask.Text = mainForm.PrjSettings.PlausibilityObjNameMask.Trim();
      fillGrid();
      if (Clipboard.ContainsText())
      {
        labelClipboard.Text = Clipboard.GetText();
      }
      else
      {
        labelClipboard.Text = "";
      }
    }

    private void PlausibilityObjNameForm_Load(object sender, EventArgs e)
    {
    }

    private enum ColumnTypeGrid
    {
      Number,
      Mask,
      Type
    }

    /// <summary>
    /// Column order must match ColumnTypeGrid, because cells and tags are indexed by casting the
    /// enum to int.
    /// </summary>
    private void initGrid()
    {
      string[] colText = Resources.IDS_OBJNAME_FIELDS_COLS.Split(',');
      int[] width = { 90, 90, 280 };
      string[] colName = { "Number", "Mask", "Type" };

      extGrid.RowMode = true;
      extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
      extGrid.Cols.Clear();
      extGrid.DefaultRow.Height = 19;

      for (int i = 0; i < colName.Length; i++)
      {
        iGCol c = extGrid.Cols.Add(colName[i], colText[i], width[i]);
        c.SortType = iGSortType.None;
        c.MinWidth = 30;
        // Number and Mask columns are centred; the Type column, which shows the longer description
        // text, is left-aligned.
        if (i <= (int)ColumnTypeGrid.Mask)
        {
          c.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
          c.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
        }
        else
        {
          c.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
          c.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
        }
        extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
      }

      extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
      extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
      extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
      extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
      extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
      extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
      extGrid.Tag = width;
    }

    /// <summary>
    /// Rows are numbered from 1 in mask order, so row index i always matches character i of the
    /// mask; extGrid_AfterCommitEdit relies on that.
    /// </summary>
    private void fillGrid()
    {
      extGrid.Rows.Clear();

      try
      {
        int len = textBoxObjNameMask.Text.Trim().Length;
        for (int i = 0; i < len; i++)
        {
          char c = textBoxObjNameMask.Text[i];
          insertField(i + 1, c.ToString());
        }
        // Setting Value raises ValueChanged when it differs, which re-runs fillGrid once with an
        // unchanged mask; a length outside the spinner's range throws, and the catch reports it.
        numericUpDownLenObjName.Value = len;
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

    }

    /// <summary>
    /// The Mask cell shows the one-letter code, while the Type cell keeps the code as Value and the
    /// readable description as AuxValue for the combo display.
    /// </summary>
    private void insertField(int number, string mask)
    {
      iGRow extRow = extGrid.Rows.Add();
      extRow.Tag = mask;
      extRow.Cells[(int)ColumnTypeGrid.Number].ValueType = typeof(int);
      extRow.Cells[(int)ColumnTypeGrid.Number].ReadOnly = iGBool.True;
      extRow.Cells[(int)ColumnTypeGrid.Number].Value = number;
      extRow.Cells[(int)ColumnTypeGrid.Mask].ValueType = typeof(string);
      extRow.Cells[(int)ColumnTypeGrid.Mask].ReadOnly = iGBool.True;
      extRow.Cells[(int)ColumnTypeGrid.Mask].Value = mask;
      extRow.Cells[(int)ColumnTypeGrid.Type].ValueType = typeof(string);
      extRow.Cells[(int)ColumnTypeGrid.Type].Value = mask;
      string selection = "";
      extRow.Cells[(int)ColumnTypeGrid.Type].DropDownControl = createDropDownListMask(mask, out selection);
      extRow.Cells[(int)ColumnTypeGrid.Type].TypeFlags = iGCellTypeFlags.ComboPreferValue;
      extRow.Cells[(int)ColumnTypeGrid.Type].AuxValue = selection;
    }

    /// <summary>
    /// Every list offers the same six codes; any mask code other than U, I, A, 9 or L, including T,
    /// gets the T description as its selection.
    /// </summary>
    private iGDropDownList createDropDownListMask(string mask, out string selection)
    {
      selection = "";
      iGDropDownList list = new iGDropDownList();
      string textMaskU = Resources.IDS_OBJNAME_MASK_U;
      string textMaskI = Resources.IDS_OBJNAME_MASK_I;
      string textMaskA = Resources.IDS_OBJNAME_MASK_A;
      string textMask9 = Resources.IDS_OBJNAME_MASK_9;
      string textMaskL = Resources.IDS_OBJNAME_MASK_L;
      string textMaskT = Resources.IDS_OBJNAME_MASK_T;
      list.Items.Add("U", textMaskU);
      list.Items.Add("I", textMaskI);
      list.Items.Add("A", textMaskA);
      list.Items.Add("9", textMask9);
      list.Items.Add("L", textMaskL);
      list.Items.Add("T", textMaskT);
      if (mask == "U")
      {
        selection = textMaskU;
        return list;
      }
      if (mask == "I")
      {
        selection = textMaskI;
        return list;
      }
      if (mask == "A")
      {
        selection = textMaskA;
        return list;
      }
      if (mask == "9")
      {
        selection = textMask9;
        return list;
      }
      if (mask == "L")
      {
        selection = textMaskL;
        return list;
      }
      selection = textMaskT;
      return list;
    }

    private void buttonPasteObjName_Click(object sender, EventArgs e)
    {
      if (!Clipboard.ContainsText())
      {
        return;
      }
      string clipText = Clipboard.GetText();
      labelClipboard.Text = clipText;
      // If no delimiter character occurs in the clipboard text, the user must confirm with OK
      // before the mask is replaced.
      if (!string.IsNullOrWhiteSpace(textBoxValidDelimiterChars.Text))
      {
        bool delimiterFound = false;
        foreach (char c in textBoxValidDelimiterChars.Text)
        {
          if (clipText.Contains(c.ToString()))
          {
            delimiterFound = true;
            break;
          }
        }
        if (!delimiterFound)
        {
          if (MessageBox.Show(this, Resources.IDS_QUERY_NO_DELIMITER, 
            Resources.IDS_APP_TITLE, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
          {
            return;
          }
        }
      }
      textBoxObjNameMask.Text = "";
      foreach (char c in clipText)
      {
        if (textBoxValidDelimiterChars.Text.Contains(c))
        {
          textBoxObjNameMask.Text += "T";
          continue;
        }
        if (Regex.IsMatch(c.ToString(), @"[A-Z]"))
        {
          textBoxObjNameMask.Text += "U";
          continue;
        }
        if (Regex.IsMatch(c.ToString(), @"[a-z]"))
        {
          textBoxObjNameMask.Text += "I";
          continue;
        }
        if (Regex.IsMatch(c.ToString(), @"[0-9]"))
        {
          textBoxObjNameMask.Text += "9";
          continue;
        }
        textBoxObjNameMask.Text += "A";
      }
      fillGrid();
    }

    /// <summary>
    /// Truncates or pads the mask to the spinner length; padding uses U. With "UUT99I", length 4
    /// gives "UUT9" and length 8 gives "UUT99IUU".
    /// </summary>
    private void numericUpDownLenObjName_ValueChanged(object sender, EventArgs e)
    {
      int len = (int)numericUpDownLenObjName.Value;
      if (len < textBoxObjNameMask.Text.Length)
      {
        textBoxObjNameMask.Text = textBoxObjNameMask.Text.Substring(0, len);
      }
      while(textBoxObjNameMask.Text.Length < len)
      {
        textBoxObjNameMask.Text += "U";
      }
      fillGrid();
    }

    /// <summary>
    /// Only an OK close is checked; a failed validation sets e.Cancel so the dialog stays open with
    /// the error icons shown.
    /// </summary>
    private void PlausibilityObjNameForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (DialogResult != DialogResult.OK)
      {
        return;
      }
      if (validateAttributes())
      {
        storeAttributes();
        return;
      }
      e.Cancel = true;
    }

    /// <summary>
    /// Only the delimiter box is checked; an empty invalid-characters box or mask is accepted.
    /// </summary>
    private bool validateAttributes()
    {
      int errorCount = 0;
      errorProvider.Clear();

      // textBoxValidDelimiterChars
      if (textBoxValidDelimiterChars.Text.Trim().Length == 0)
      {
        errorProvider.SetError(textBoxValidDelimiterChars, Resources.IDS_CONTROLINPUT_ERROR);
        errorCount++;
      }

      return errorCount == 0;
    }

    private void storeAttributes()
    {
      mainForm.PrjSettings.PlausibilityObjNameValidDelimiterChars = textBoxValidDelimiterChars.Text.Trim();
      mainForm.PrjSettings.PlausibilityObjNameInvalidChars = textBoxInvalidChars.Text.Trim();
      mainForm.PrjSettings.PlausibilityObjNameMask = textBoxObjNameMask.Text.Trim();
    }

    private void extGrid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
    {
      if (e.ColIndex == (int)ColumnTypeGrid.Type)
      {
        iGRow extRow = extGrid.Rows[e.RowIndex];
        // Cells[2] is the Type column; the chosen item's value is a one-letter code that
        // Convert.ToChar turns into the new mask character.
        iGDropDownListItem item = (iGDropDownListItem)extRow.Cells[2].DropDownControl.SelectedItem;
        extRow.Cells[(int)ColumnTypeGrid.Mask].Value = item.Value;
        StringBuilder sb = new StringBuilder(textBoxObjNameMask.Text);
        // The start and count limit the replacement to the single position given by the row index,
        // so identical codes elsewhere in the mask stay unchanged.
        sb.Replace(textBoxObjNameMask.Text[e.RowIndex],  Convert.ToChar(item.Value), e.RowIndex, 1);
        textBoxObjNameMask.Text = sb.ToString();
      }
    }

    private void buttonCheckStructure_Click(object sender, EventArgs e)
    {
      // Settings are stored before the result form opens, so it works with the values shown here;
      // invalid input stops the check.
      if (validateAttributes())
      {
        storeAttributes();
      }
      else
      {
        return;
      }
      PlausibilityObjNameStructureResultForm structureResultForm =
        new PlausibilityObjNameStructureResultForm(textBoxObjNameMask.Text,
        textBoxValidDelimiterChars.Text, textBoxInvalidChars.Text, mainForm);
      structureResultForm.ShowDialog(this);

    }

    private void buttonCheckDuplicates_Click(object sender, EventArgs e)
    {
      if (validateAttributes())
      {
        storeAttributes();
      }
      else
      {
        return;
      }
      // Unlike the structure check, this form receives only mainForm, so it sees the mask and
      // character sets solely through the settings just stored.
      PlausibilityObjNameDuplicatesResultForm duplicatesResultForm =
        new PlausibilityObjNameDuplicatesResultForm(mainForm);
      duplicatesResultForm.ShowDialog(this);
    }
  }
}
