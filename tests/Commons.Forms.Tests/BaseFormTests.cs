using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Commons.Forms.Tests
{
    /// <summary>
    /// A form of the tests' own: "Forms.Tests.NoMenuForm" has no row in pb_pagemenu.
    /// </summary>
    public class NoMenuForm : BaseForm
    {
    }

    public class BaseFormTests
    {
        [Fact]
        public void ClassifiesThe1920By1080Screen()
        {
            BaseForm.Is1920And1080 = false;
            using (new BaseForm())
            {
                Assert.True(BaseForm.Is1920And1080);
            }
        }

        [Fact]
        public void LoadingAFormLooksUpItsPageIdAndKeepsTheEarlierOneWithoutARow()
        {
            BaseForm.IsPageLoad = true;
            BaseForm.PageID = 0;
            try
            {
                using (FmWaitTrans form = new FmWaitTrans())
                {
                    form.Show();
                    Assert.Equal(2, BaseForm.PageID);
                }
                using (NoMenuForm form = new NoMenuForm())
                {
                    form.Show();
                    Assert.Equal(2, BaseForm.PageID);
                }
                Assert.Equal(0, new ACS_Parking.BLL.pb_pagemenu().Get_PageID("Forms.Tests.NoMenuForm"));
            }
            finally
            {
                BaseForm.IsPageLoad = false;
            }
        }

        [Fact]
        public void ShowsOpenIdCodesAsNoPlate()
        {
            using (BaseForm form = new BaseForm())
            {
                string shown = form.GetDisPlayCarCode("openid_o6zAJs5");
                Assert.Equal("无车牌", shown);
                Assert.True(form.IsNoPlate(shown));
                Assert.Equal("粤B12345", form.GetDisPlayCarCode("粤B12345"));
                Assert.False(form.IsNoPlate("粤B12345"));
                Assert.Null(form.GetDisPlayCarCode(null));
            }
        }

        [Fact]
        public void MoneyTextDropsZeroDecimals()
        {
            using (BaseForm form = new BaseForm())
            {
                Assert.Equal("12", form.GetShowMoneyText(12.00m));
                Assert.Equal("12", form.GetShowMoneyText(12.0m));
                Assert.Equal("12.35", form.GetShowMoneyText(12.35m));
                Assert.Equal("12.35", form.GetShowMoneyText(12.349m));
            }
        }

        [Fact]
        public void SetLocationCentresOnTheScreenOrOverTheMainWindow()
        {
            using (BaseForm form = new BaseForm { Size = new Size(800, 600) })
            {
                Rectangle work = Screen.PrimaryScreen.WorkingArea;
                form.SetLocation(Point.Empty, Size.Empty, 0);
                Assert.Equal(new Point((work.Width / 2) - 400, (work.Height / 2) - 300), form.Location);
                form.SetLocation(new Point(100, 50), new Size(1000, 800), 1);
                Assert.Equal(new Point(200, 150), form.Location);
            }
        }

        [Fact]
        public void SetSizeSizesByTypeAndRefusesOtherTypes()
        {
            using (BaseForm form = new BaseForm())
            {
                Assert.True(form.SetSize(Size.Empty, 0));
                Assert.Equal(new Size(1632, 918), form.Size);
                Assert.True(form.SetSize(new Size(1000, 800), 1));
                Assert.Equal(new Size(850, 680), form.Size);
                Assert.True(form.SetSize(new Size(1000, 800), 2));
                Assert.Equal(new Size(300, 680), form.Size);
                Assert.False(form.SetSize(new Size(400, 300), 3));
                Assert.Equal(new Size(300, 680), form.Size);
                // A width that scales to 0 takes the given size as it is: 500 high, not 425.
                Assert.True(form.SetSize(new Size(0, 500), 1));
                Assert.Equal(500, form.Height);
            }
        }
    }
}
