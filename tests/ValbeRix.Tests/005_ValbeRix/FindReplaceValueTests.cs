using System.Linq;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;
using Xunit;

namespace ValbeRix.Tests.ValbeRix
{
    public class FindReplaceValueTests
    {
        [Fact]
        public void EventPrioritiesAreTakenAsThreeUnsignedValues()
        {
            using (var editor = new FindReplaceTextBoxUC(typeof(BACnetEventTransitionBits)))
            {
                TextBox textBox = (TextBox)editor.Controls["textBox"];
                textBox.Text = "100, 120 200";
                Assert.True(editor.ValidateAttributes(typeof(BACnetEventTransitionBits)));
                Assert.Equal(new uint[] { 100, 120, 200 }, ((LannonexArray<LannonexUnsigned>)editor.Value).Items.Select(p => p.Value));

                textBox.Text = "100, 120";
                Assert.False(editor.ValidateAttributes(typeof(BACnetEventTransitionBits)));
            }
        }

        [Fact]
        public void LimitEnableBoxesAreTheLowAndHighLimitBits()
        {
            using (var editor = new FindReplaceCheckBoxUC(typeof(BACnetLimitEnableBits)))
            {
                CheckBox[] boxes = editor.Controls[0].Controls.OfType<CheckBox>().ToArray();
                Assert.Equal(2, boxes.Length);
                boxes[1].Checked = true;
                Assert.True(editor.ValidateAttributes(typeof(BACnetLimitEnableBits)));
                Assert.Equal(2ul, ((LannonexBitString)editor.Value).Flags);
            }
        }
    }
}
