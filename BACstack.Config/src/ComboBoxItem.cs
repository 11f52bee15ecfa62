/*
 * Pairs display text with an ini name; ToString returns the text so list controls show it.
 */
namespace BACstack.Config
{
    public class ComboBoxItem
    {

        public ComboBoxItem(string text, string iniName)
        {
            this.Text = text;
            this.IniName = iniName;
        }

        public string Text { get; private set; }

        public string IniName { get; private set; }

        public override string ToString()
        {
            return this.Text;
        }
    }
}
