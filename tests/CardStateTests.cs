/*
 * Checks how the view reads cards and sets its state from them: cards put in or taken out while it
 * is open, matching the card's serial and patient against the patient records to choose each
 * panel's text, listing only blank cards for initializing, and the initialize wizard. WaitFor is
 * used wherever the change comes from the readers' watch rather than from a click, since that
 * watch, not the test, raises the event.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Obtedex.EncoreBasic.DataCardUtilitiesPresenter;
using Obtedex.EncoreBasic.DataCardUtilitiesView.Properties;
using Obtedex.EncoreBasic.DataCardUtilitiesViewInterface;
using Xunit;

public class CardStateTests : ViewTest
{
    [Fact]
    public void ACardPutInAndTakenOutWhileOpenChangesTheView()
    {
        // Opened with no card, then a card is put in and taken out; the panel follows each change
        // only once the watch has fired.
        Open(Smith, DataCardUtilTabs.PreviewCard);
        Assert.Equal(string.Empty, Panel("patientInfoPreview").CardPatientName);

        PutCard("Reader1", Card("DSN-100", "P-100", "Ann Smith"));
        WaitFor(() => Panel("patientInfoPreview").CardPatientName == "Ann Smith");
        Assert.Equal(Resources.DataCardUtilsView_CardBelongsToSamePatient, Panel("patientInfoPreview").InfoText);

        TakeCard("Reader1");
        WaitFor(() => Panel("patientInfoPreview").CardPatientName == string.Empty);
        Assert.Equal(string.Empty, Panel("patientInfoPreview").InfoText);
    }

    /// <summary>Puts the card in Reader1 and opens the view on it.</summary>
    private void OpenOn(Guid patient, XElement card)
    {
        // A previous view is closed first, so that one test can check several cards in turn, each
        // on a fresh view.
        if (View != null)
            Dispose();
        PutCard("Reader1", card);
        Open(patient, AllTabs);
    }

    [Fact]
    public void TheCardIsMatchedWithThePatientRecords()
    {
        OpenOn(Smith, Card("DSN-100", "P-100", "Ann Smith"));
        Assert.Equal(Resources.DataCardUtilsView_CardBelongsToSamePatient, Panel("patientInfoDownload").InfoText);
        Assert.Equal("DSN-100", Panel("patientInfoDownload").PatientRecordDeviceSerial);
        SelectTab("tabPageAssignCard");
        Assert.False(Get<Label>("labelAssignWarning").Visible);

        // Jones's card in Smith's context is reported as another patient's, and Assign then warns
        // before it would overwrite it.
        OpenOn(Smith, Card("DSN-200", "P-200", "Bob Jones"));
        Assert.Equal(Resources.DataCardUtilsView_CardBelongsToEBPatient, Panel("patientInfoPreview").InfoText);
        SelectTab("tabPageAssignCard");
        Assert.True(Get<Label>("labelAssignWarning").Visible);

        // DSN-300 belongs to both twins; the text differs with a patient context and without one.
        OpenOn(Smith, Card("DSN-300", "P-300", "Cy Twin"));
        Assert.Equal(Resources.DataCardsUtilsView_CardsBelongsToMultiplePatient, Panel("patientInfoErase").InfoText);
        OpenOn(Guid.Empty, Card("DSN-300", "P-300", "Cy Twin"));
        Assert.Equal(Resources.DataCardsUtilsView_OPContext_CardBelongsToMultiple, Panel("patientInfoPreview").InfoText);

        // Serialless has no DeviceSerial, so DSN-900 cannot be matched with a context; without a
        // context no patient owns DSN-900 at all.
        OpenOn(Serialless, Card("DSN-900", "P-900", "Flo Stranger"));
        Assert.Equal(Resources.DataCardsUtilsView_DSNNotFoundForCurrentPatient, Panel("patientInfoDownload").InfoText);
        OpenOn(Guid.Empty, Card("DSN-900", "P-900", "Flo Stranger"));
        Assert.Equal(Resources.DataCardsUtilsView_OPContext_CardPatientDoesnotExist, Panel("patientInfoErase").InfoText);

        XElement smartCard = Card(null, null, null);
        smartCard.SetAttributeValue("SmartCard", true);
        OpenOn(Guid.Empty, smartCard);
        Assert.Equal(Resources.DataCardsUtilsView_DSNNotFoundOnSmartCard, Panel("patientInfoPreview").InfoText);
        // A card with no serial in Smith's context: preview reports no owner and shows no name,
        // while the assign panel offers to assign it and shows Smith's name.
        OpenOn(Smith, Card(null, null, null));
        Assert.Equal(Resources.DataCardsUtilsView_CardPatientDoesNotExist, Panel("patientInfoPreview").InfoText);
        Assert.Equal(Resources.DataCardUtilsView_AssignCard, Panel("patientInfoAssign").InfoText);
        Assert.Equal("Ann Smith", Panel("patientInfoAssign").CardPatientName);
        Assert.Equal(string.Empty, Panel("patientInfoPreview").CardPatientName);
    }

    [Fact]
    public void TherapyDataNotYetDownloadedWarnsAndTheEraseTickIsKept()
    {
        // Smith's own card still holds therapy record "1", so the assign warning shows even though
        // the card is his; RefreshView must not clear the erase tick.
        OpenOn(Smith, Card("DSN-100", "P-100", "Ann Smith", "1"));
        SelectTab("tabPageAssignCard");
        Assert.True(Get<Label>("labelAssignWarning").Visible);

        Get<CheckBox>("chkBoxEraseCard").Checked = true;
        View.RefreshView();
        Assert.True(Get<CheckBox>("chkBoxEraseCard").Checked);
    }

    [Fact]
    public void OnlyBlankCardsAreListedAndTwoCardsAskToLeaveOne()
    {
        // With both readers empty, the grid lists nothing and NoBlankCard is shown.
        Open(Guid.Empty, AllTabs);
        Assert.Equal(0, Get<UltraGrid>("gridAvailableReaders").Rows.Count);
        Assert.Equal(PresenterResources.NoBlankCard, View.InitializeInfoText);

        // Two initialized cards at once give LeaveOneCard, an empty grid, a disabled download tab
        // and no card name in preview.
        PutCard("Reader1", Card("DSN-100", "P-100", "Ann Smith"));
        PutCard("Reader2", Card("DSN-200", "P-200", "Bob Jones"));
        WaitFor(() => View.InfoText == PresenterResources.LeaveOneCard);
        Assert.Equal(0, Get<UltraGrid>("gridAvailableReaders").Rows.Count);
        Assert.False(Get<UltraTabPageControl>("tabPageDownloadCard").Enabled);
        Assert.Equal(string.Empty, Panel("patientInfoPreview").CardPatientName);

        // A bare Card element with no attributes counts as blank, so only Reader2 is listed, its
        // reader name in the DataValue cell; Reader1 keeps Smith's card and the download tab comes
        // back.
        PutCard("Reader2", new XElement("Card"));
        View.RefreshView();
        Assert.Equal(string.Empty, View.InfoText);
        Assert.True(Get<UltraTabPageControl>("tabPageDownloadCard").Enabled);
        Assert.Equal("Reader2", Get<UltraGrid>("gridAvailableReaders").Rows.Cast<DataGridViewRow>().Single().Cells["DataValue"].Value);
        Assert.Equal(PresenterResources.BlankCardFound, View.InitializeInfoText);
    }

    private void PickTheBlankCard()
    {
        // The row appears only after the watch has seen the blank card; setting the current cell
        // chooses it as a user would, which enables Initialize.
        UltraGrid grid = Get<UltraGrid>("gridAvailableReaders");
        WaitFor(() => grid.Rows.Count == 1);
        grid.CurrentCell = grid.Rows[0].Cells["DataValue"];
        Assert.True(Get<Button>("buttonInitialize").Enabled);
    }

    [Fact]
    public void InitializeMakesTheBlankCardReadyAndFinishReturnsToTheList()
    {
        // A blank smart card comes out with DeviceID 64 and SmartCard still true.
        PutCard("Reader2", new XElement("Card", new XAttribute("SmartCard", true)));
        Open(Guid.Empty, DataCardUtilTabs.Initialize);
        PickTheBlankCard();

        Click("buttonInitialize");
        Assert.Equal("<Card SmartCard=\"true\" DeviceID=\"64\" />", ReadCard("Reader2").ToString());
        Assert.Same(Get<TabPage>("Finish"), Get<TabControl>("MediaInitializeWizard").SelectedTab);
        Assert.False(Get<Button>("buttonExit").Enabled);

        // After initializing, the card is no longer blank, so returning from Finish lists no
        // readers and Exit is enabled again.
        Click("buttonFinish");
        Assert.Same(Get<TabPage>("InitializeMedia"), Get<TabControl>("MediaInitializeWizard").SelectedTab);
        Assert.Equal(0, Get<UltraGrid>("gridAvailableReaders").Rows.Count);
        Assert.True(Get<Button>("buttonExit").Enabled);
    }

    [Fact]
    public void InitializeOfACardTakenOutOffersRetryThenCancel()
    {
        // The card is taken out after it has been picked. Retry fails again and Cancel stops,
        // which gives two boxes, CardNotInitialized, and the wizard left on its first page.
        PutCard("Reader2", new XElement("Card"));
        Open(Guid.Empty, DataCardUtilTabs.Initialize);
        PickTheBlankCard();
        TakeCard("Reader2");

        AnswerDialogs(DialogResult.Retry, DialogResult.Cancel);
        Click("buttonInitialize");
        Assert.Equal(2, DialogTitles.Count);
        Assert.Equal(PresenterResources.CardNotInitialized, View.InfoText);
        Assert.Same(Get<TabPage>("InitializeMedia"), Get<TabControl>("MediaInitializeWizard").SelectedTab);
    }
}
