using System.Windows.Forms;
using HtmlView;
using Xunit;

namespace HtmlView.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void StartShowsTheAddressBoxWithTheDefaultAddress()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Control webUrl = form.Controls["WebUrl"];
                Assert.True(webUrl.Visible);
                Assert.Equal("http://weibo.com/", webUrl.Text);
            }
        }
    }
}
