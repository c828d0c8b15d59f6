/*
 * Checks which tabs the view shows for the tabs it is opened with and which one it selects, that
 * F1 hands the help viewer the topic of the selected tab, and that Exit notifies the main window
 * through EventManager before closing the view.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Obtedex.EncoreBasic.DataCardUtilitiesView.Properties;
using Obtedex.EncoreBasic.DataCardUtilitiesViewInterface;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Xunit;

public class OpenAndExitTests : ViewTest
{
    private string[] VisibleTabKeys()
    {
        // The keys of the visible tabs, in the order the tab control holds them.
        return Get<UltraTabControl>("tabMain").Tabs.Where(tab => tab.Visible).Select(tab => tab.Key).ToArray();
    }

    [Fact]
    public void OpeningShowsTheNamedTabsAndSelectsDownloadOrTheFirst()
    {
        // The tabs show in the control's own order, not the order asked for. Download is selected
        // even though it is not first, and only the selected tab's page is visible.
        Open(Guid.Empty, DataCardUtilTabs.PreviewCard, DataCardUtilTabs.DownloadCard, DataCardUtilTabs.AssignCard);
        Assert.Equal(new[] { "tpAssignKey", "tpPreviewCard", "tpDownloadCard" }, VisibleTabKeys());
        Assert.Equal("tpDownloadCard", Get<UltraTabControl>("tabMain").SelectedTab.Key);
        Assert.Equal(DataCardUtilTabs.DownloadCard, View.CurrentSelectedTab);
        Assert.True(Get<UltraTabPageControl>("tabPageDownloadCard").Visible);
        Assert.False(Get<UltraTabPageControl>("tabPagePreviewCard").Visible);
        Dispose();

        // Without Download among the tabs, the first visible one, Assign, is selected.
        Open(Smith, DataCardUtilTabs.AssignCard, DataCardUtilTabs.EraseCard);
        Assert.Equal(new[] { "tpAssignKey", "tpEraseCard" }, VisibleTabKeys());
        Assert.Equal("tpAssignKey", Get<UltraTabControl>("tabMain").SelectedTab.Key);
        Assert.Equal(DataCardUtilTabs.AssignCard, View.CurrentSelectedTab);
        SelectTab("tabPageEraseCard");
        Assert.Equal(DataCardUtilTabs.EraseCard, View.CurrentSelectedTab);
        Dispose();

        // Opened with no tabs at all, the tab control is hidden.
        Open(Guid.Empty);
        Assert.False(Get<UltraTabControl>("tabMain").Visible);
    }

    [Fact]
    public void F1OpensTheHelpTopicOfTheSelectedTab()
    {
        // MONO_HELP_VIEWER is pointed at a shell script that appends its first argument to a
        // temporary file, so each help request can be read back.
        string record = Path.GetTempFileName();
        string viewer = record + ".sh";
        File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" >> " + record + "\n");
        Process.Start("chmod", "+x " + viewer).WaitForExit();
        Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);

        Open(Smith, AllTabs);
        Dictionary<string, string> topics = new Dictionary<string, string>
        {
            { "tabPageInitialize", "Help.chm::/Data_Card_Utilities.htm#Initialize1" },
            { "tabPageAssignCard", "Help.chm::/Data_Card_Utilities.htm#Assign_Card1" },
            { "tabPagePreviewCard", "Help.chm::/Data_Card_Utilities.htm#Preview" },
            { "tabPageDownloadCard", "Help.chm::/Data_Card_Utilities.htm#Downloading_Device_Data" },
            { "tabPageEraseCard", "Help.chm::/Data_Card_Utilities.htm#Erase" },
            { "tabPageWriteMessages", "Help.chm" },
        };
        foreach (KeyValuePair<string, string> topic in topics)
        {
            SelectTab(topic.Key);
            // OnHelpRequested is protected, so it is invoked by reflection as an F1 press would.
            // The viewer runs as a separate process, so the test waits for the file's last line;
            // the messages tab's topic is the bare file with no anchor.
            typeof(Control).GetMethod("OnHelpRequested", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(View, new object[] { new HelpEventArgs(Cursor.Position) });
            WaitFor(() => File.ReadAllLines(record).LastOrDefault() == topic.Value);
        }
    }

    [Fact]
    public void ExitTellsTheMainWindowAndCloses()
    {
        // Exit must raise exactly one DisplayInfoMessage with the exit text, end with DialogResult
        // Cancel and dispose the view, so the fixture's Dispose does not click Exit again.
        List<string> messages = new List<string>();
        EventHandler<InfoMessageEventArgs> record = delegate(object sender, InfoMessageEventArgs e) { messages.Add(e.InfoMessageData.InfoText); };
        EventManager.DisplayInfoMessage += record;
        try
        {
            Open(Guid.Empty, DataCardUtilTabs.PreviewCard);
            Click("buttonExit");
        }
        finally
        {
            EventManager.DisplayInfoMessage -= record;
        }

        Assert.Equal(new[] { Resources.DataCardUtils_Exit }, messages);
        Assert.Equal(DialogResult.Cancel, View.DialogResult);
        Assert.True(View.IsDisposed);
    }
}
