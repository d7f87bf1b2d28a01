/*
 * Drives the licence dialogs through their buttons, reading the demo notice's Demo flag after each
 * choice and the activation window's status after it is handed a licence file.
 */
using System.IO;
using System.Windows.Forms;
using RalneVio;
using Xunit;

public class LicenceTests
{
    static bool DemoAfterClicking(string button)
    {
        DemoNotification notice = new DemoNotification();
        notice.Show();
        ExportTests.Find<Button>(notice, button).PerformClick();
        Assert.False(notice.Visible);
        // Demo is read after the click has hidden the notice.
        return notice.Demo;
    }

    [Fact]
    public void DemoNotice_ContinueDemoKeepsTheDemo_ActivateNowLeavesIt()
    {
        Assert.True(DemoAfterClicking("btnContinueDemo"));
        Assert.False(DemoAfterClicking("btnActivateNow"));
    }

    [Fact]
    public void ActivateNow_RefusesALicenceFileAndStaysOpen()
    {
        string licence = Path.GetTempFileName();
        // A small XML file that ActivateNow must refuse, leaving the window open.
        File.WriteAllText(licence, "<License><Restrictions>NONE</Restrictions></License>");
        ActivateNow activate = new ActivateNow();
        activate.Show();
        ExportTests.Find<TextBox>(activate, "textBoxLicensePath").Text = licence;
        ExportTests.Find<Button>(activate, "btnActivate").PerformClick();
        Assert.Equal("Licence not valid.", ExportTests.Find<Label>(activate, "labelStatus").Text);
        Assert.True(activate.Visible);
        // Hide rather than Close, so its FormClosed handler doesn't run.
        activate.Hide();
    }
}
