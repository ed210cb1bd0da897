using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace JalriVo.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoginOpensActivationOnATrialServer()
        {
            using (Server myServer = new Server())
            {
                Form1 myForm = Ui.Start(myServer);
                Assert.True(myForm.Visible);
                Assert.Equal("Activation on " + myServer.sName, Ui.Get<PanelEx>(myForm, "panelExTitle").Text);
                myForm.Dispose();
            }
        }
    }
}
