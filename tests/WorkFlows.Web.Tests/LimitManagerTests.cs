using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Web.Admin.UC;
using Xunit;

namespace WorkFlows.Web.Tests
{
    public class LimitManagerTests
    {
        /// <summary>
        /// The ID is set before the control is added, so the editor can find it by that ID.
        /// </summary>
        private static void Add(Control owner, Control control, string id)
        {
            control.ID = id;
            owner.Controls.Add(control);
        }

        [Fact]
        public void LimitEditorCollectsOneLimitPerVisibleRow()
        {
            var editor = new ucLimitManager();
            // The row's ID ends in the card type, here 11. Its time box reads "08:30" and is
            // stored as 830 (hours times 100 plus minutes), and its monthly box is stored as 5.
            Add(editor, new HtmlTableRow(), "tr11");
            Add(editor, new TextBox { Text = "08:30" }, "Edit_REsteh");
            Add(editor, new TextBox { Text = "5" }, "Edit_REsteh_M");
            // A hidden row is left out.
            Add(editor, new HtmlTableRow { Visible = false }, "tr8");
            Add(editor, new TextBox { Text = "01:00" }, "Edit_SEzOut");
            Add(editor, new TextBox { Text = "3" }, "Edit_SEzOut_M");
            // Hourly paid leave (card type 2) has its row and editors under its short name SBa.
            Add(editor, new HtmlTableRow(), "tr2");
            Add(editor, new TextBox { Text = "02:00" }, "Edit_SBa");
            Add(editor, new TextBox { Text = "4" }, "Edit_SBa_M");

            // Ordered by card type because the test does not rely on the order GetData returns.
            var limits = editor.GetData().OrderBy(l => l.WF_CardType).ToList();

            Assert.Equal(2, limits.Count);
            Assert.Equal(2, limits[0].WF_CardType);
            // "02:00" becomes 200.
            Assert.Equal(200, limits[0].LimitDuration);
            Assert.Equal(4, limits[0].LimitDurationPerMonth);
            Assert.Equal(11, limits[1].WF_CardType);
            Assert.Equal(830, limits[1].LimitDuration);
            Assert.Equal(5, limits[1].LimitDurationPerMonth);
        }
    }
}
