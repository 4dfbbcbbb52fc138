/*
 * Tests two pager controls through their named child controls. PagerControllerDEV offers a page
 * combo of "n / m" items, an info label, first, previous, next and last buttons and a page-size
 * box; PagerController4 offers an "n/m" label, numbered link labels, a Go box and previous and
 * next buttons. PageIndex is zero-based throughout, and the handlers set TotalRecord again as a
 * host would after reloading. The tests check the moves, clamping at both ends, how many times
 * CurrentPageChanged fires and how the texts are rebuilt.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace Commons.Forms.Tests
{
    public class PagerTests
    {
        /// <summary>
        /// Searches all nested children; Single throws if the name matches none or several.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void PagerDevListsPagesAndMovesWithinThem()
        {
            PagerControllerDEV pager = new PagerControllerDEV();
            using (Form host = Ui.Host(pager))
            {
                int raised = 0;
                // As a host does: the handler loads the page, then sets TotalRecord again.
                pager.CurrentPageChanged += (s, e) => { raised++; pager.TotalRecord = 45; };
                pager.PageSize = 20;
                pager.TotalRecord = 45;
                ComboBoxEdit pages = Find<ComboBoxEdit>(pager, "cmbPageNo");
                // 45 records at 20 per page round up to 3 pages.
                Assert.Equal(new[] { "1 / 3", "2 / 3", "3 / 3" }, pages.Items.Cast<string>());
                Assert.Equal("每页 20 条，共 3 页，总计 45 条记录。", Find<LabelControl>(pager, "lblPageInfo").Text);

                Find<Button>(pager, "btnNextPage").PerformClick();
                Assert.Equal(1, pager.PageIndex);
                Assert.Equal(1, raised);
                // Next on the last page leaves the index at 2.
                Find<Button>(pager, "btnLastPage").PerformClick();
                Find<Button>(pager, "btnNextPage").PerformClick();
                Assert.Equal(2, pager.PageIndex);
                Find<Button>(pager, "btnPrevPage").PerformClick();
                Assert.Equal(1, pager.PageIndex);
                // Previous on the first page stays at 0, and the combo selection follows the
                // index.
                Find<Button>(pager, "btnFirstPage").PerformClick();
                Find<Button>(pager, "btnPrevPage").PerformClick();
                Assert.Equal(0, pager.PageIndex);
                Assert.Equal(0, pages.SelectedIndex);

                raised = 0;
                // Picking a combo item moves the page and raises the event once.
                pages.SelectedIndex = 2;
                Assert.Equal(2, pager.PageIndex);
                Assert.Equal(1, raised);

                // Typing a size changes PageSize and raises the event again.
                Find<TextEdit>(pager, "txtTmpSize").Text = "50";
                Assert.Equal(50, pager.PageSize);
                Assert.Equal(2, raised);
            }
        }

        [Fact]
        public void PagerDevPageMaxRoundsUpAndReadsStaleIndexesAsTheFirstPage()
        {
            PagerControllerDEV pager = new PagerControllerDEV { PageSize = 20 };
            // PageMax is the last zero-based index: 0 with no records, 1 for 40 records at 20, 2
            // for 41.
            Assert.Equal(0, pager.PageMax);
            pager.TotalRecord = 40;
            Assert.Equal(1, pager.PageMax);
            pager.TotalRecord = 41;
            Assert.Equal(2, pager.PageMax);
            pager.PageIndex = 2;
            // Shrinking to 20 records makes PageMax 0, so the stale index 2 reads as 0.
            pager.TotalRecord = 20;
            Assert.Equal(0, pager.PageIndex);
            Assert.Single(Find<ComboBoxEdit>(pager, "cmbPageNo").Items);
            pager.TotalRecord = 0;
            Assert.Empty(Find<ComboBoxEdit>(pager, "cmbPageNo").Items);
            // With PageSize 0, three records still give PageMax 2 rather than dividing by zero.
            pager.PageSize = 0;
            pager.TotalRecord = 3;
            Assert.Equal(2, pager.PageMax);
            // Setting PageSize rebuilds the list and label: 3 records at 2 per page make 2 pages.
            pager.PageSize = 2;
            Assert.Equal(new[] { "1 / 2", "2 / 2" }, Find<ComboBoxEdit>(pager, "cmbPageNo").Items.Cast<string>());
            Assert.Equal("每页 2 条，共 2 页，总计 3 条记录。", Find<LabelControl>(pager, "lblPageInfo").Text);
        }

        [Fact]
        public void Pager4LinksGoPrevAndNextMoveThePage()
        {
            PagerController4 pager = new PagerController4();
            using (Form host = Ui.Host(pager))
            {
                int raised = 0;
                pager.CurrentPageChanged += (s, e) => { raised++; pager.TotalRecord = 100; };
                pager.TotalRecord = 100;
                // 100 records showing 5 pages means a default page size of 20.
                Assert.Equal("1/5", pager.lblIndex.Text);

                // The link labelled two goes to index 1.
                Ui.Raise(pager.lblTwo, "OnClick", EventArgs.Empty);
                Assert.Equal(1, pager.PageIndex);
                Assert.Equal("2/5", pager.lblIndex.Text);
                // Go takes a one-based number, so "4" becomes index 3.
                pager.txtPageNo.Text = "4";
                pager.btnGo.PerformClick();
                Assert.Equal(3, pager.PageIndex);
                // Two Next presses from 3 stop at the last index 4.
                pager.btnNextPage.PerformClick();
                pager.btnNextPage.PerformClick();
                Assert.Equal(4, pager.PageIndex);
                Assert.Equal("5/5", pager.lblIndex.Text);
                pager.btnPrevPage.PerformClick();
                Assert.Equal(3, pager.PageIndex);
                Assert.Equal(5, raised);
            }
        }

        [Fact]
        public void Pager4GoIgnoresBadTextAndClampsPastTheLastPage()
        {
            // Here the pager is never hosted, and the texts are still updated.
            PagerController4 pager = new PagerController4();
            int raised = 0;
            pager.CurrentPageChanged += (s, e) => raised++;
            pager.TotalRecord = 50;
            // Text that is not a number is ignored and raises nothing.
            pager.txtPageNo.Text = "abc";
            pager.btnGo.PerformClick();
            Assert.Equal(0, raised);
            // 50 records at 20 per page make 3 pages, so "9" clamps to index 2.
            pager.txtPageNo.Text = "9";
            pager.btnGo.PerformClick();
            Assert.Equal(2, pager.PageIndex);
            Assert.Equal("3/3", pager.lblIndex.Text);
            Assert.Equal(1, raised);
            // Cutting the total to 20 leaves one page and relabels it "1/1".
            pager.TotalRecord = 20;
            Assert.Equal("1/1", pager.lblIndex.Text);
        }
    }
}
