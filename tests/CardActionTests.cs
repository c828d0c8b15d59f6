/*
 * Drives each card action of the view through its buttons, then checks the card file in the reader
 * folder, the patient file and the info texts the view shows. Each test puts a card in Reader1,
 * opens the view on a patient or on none, selects the action's tab and clicks. Message boxes are
 * answered ahead of time through AnswerDialogs, and the titles it records show how many boxes came
 * up. Expected card XML is compared as the exact string XElement writes, so attribute order and
 * self-closing form both matter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Obtedex.EncoreBasic.DataCardUtilitiesPresenter;
using Obtedex.EncoreBasic.DataCardUtilitiesView.Properties;
using Obtedex.EncoreBasic.DataCardUtilitiesViewInterface;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Xunit;

public class CardActionTests : ViewTest
{
    /// <summary>
    /// The card goes in before the view opens, and PutCard pumps events so the readers' watch has
    /// seen it by the time Open reads the readers.
    /// </summary>
    private void OpenOn(Guid patient, XElement card, string tabPage)
    {
        PutCard("Reader1", card);
        Open(patient, AllTabs);
        SelectTab(tabPage);
    }

    [Fact]
    public void AssignPutsTheCurrentPatientOnTheCard()
    {
        // Smith's view with Jones's card (DSN-200, one therapy record): assigning writes Smith's
        // serial, ID and name. The expected card has no Therapy element, so the old record is gone
        // as well.
        OpenOn(Smith, Card("DSN-200", "P-200", "Bob Jones", "1"), "tabPageAssignCard");
        Click("buttonAssign");

        Assert.Equal("<Card SmartCard=\"false\" DeviceID=\"64\" DeviceSerial=\"DSN-100\" PatientID=\"P-100\" PatientName=\"Ann Smith\" />", ReadCard("Reader1").ToString());
        Assert.Equal(string.Format(PresenterResources.CardAssigned, "Ann Smith"), View.AssignPatientInfoText);
    }

    [Fact]
    public void DownloadAddsTheTherapyRecordsToThePatientAndErasesTheCardWhenTicked()
    {
        List<Guid> refreshed = new List<Guid>();
        // Collects the patient of every PatientCallOutDataChanged raised during the two downloads;
        // the handler is removed in finally so a failing step cannot leave it subscribed for later
        // tests.
        EventHandler<DisplayPatientEventArgs> record = delegate(object sender, DisplayPatientEventArgs e) { refreshed.Add(e.PatientGuid); };
        EventManager.PatientCallOutDataChanged += record;
        try
        {
            OpenOn(Smith, Card("DSN-100", "P-100", "Ann Smith", "1", "2"), "tabPageDownloadCard");
            Click("buttonDownload");
            // With the erase box unticked, the first download leaves both records on the card, so
            // the ticked second download copies them again: Smith ends with days 1, 2, 1, 2 and
            // two refresh events.
            Assert.Equal(2, ReadCard("Reader1").Element("Therapy").Elements().Count());

            Get<CheckBox>("chkBoxEraseCard").Checked = true;
            Click("buttonDownload");
        }
        finally
        {
            EventManager.PatientCallOutDataChanged -= record;
        }

        Assert.Equal(new[] { "1", "2", "1", "2" }, ReadPatient(Smith).Element("Therapy").Elements().Select(day => (string)day.Attribute("Day")));
        Assert.Equal("<Card SmartCard=\"false\" DeviceID=\"64\" />", ReadCard("Reader1").ToString());
        Assert.Equal(new[] { Smith, Smith }, refreshed);
        Assert.True(View.DownloadSuccessful);
        Assert.Equal(string.Format(PresenterResources.TherapyDownloaded, 2, "Ann Smith"), View.DownloadInfoText);
    }

    [Fact]
    public void DownloadOutsideAnyPatientGoesToTheOnePatientWhoOwnsTheCard()
    {
        // With no patient context, DSN-200 matches only Jones, so the record for day 7 goes to
        // Jones and the message names him.
        OpenOn(Guid.Empty, Card("DSN-200", "P-200", "Bob Jones", "7"), "tabPageDownloadCard");
        Assert.NotEqual(Resources.DataCardsUtilsView_OPContext_CardPatientDoesnotExist, View.DownloadInfoText);
        Click("buttonDownload");

        Assert.Equal("7", (string)ReadPatient(Jones).Element("Therapy").Element("Record").Attribute("Day"));
        Assert.Equal(string.Format(PresenterResources.TherapyDownloaded, 1, "Bob Jones"), View.DownloadInfoText);
    }

    [Fact]
    public void DownloadOfACardWithNoClearPatientIsRefused()
    {
        // DSN-300 is on both twins' records, so the download must stop at one message box and
        // leave the patient file byte for byte as it was.
        string patients = File.ReadAllText(PatientFile);
        OpenOn(Guid.Empty, Card("DSN-300", "P-300", "Cy Twin", "1"), "tabPageDownloadCard");
        AnswerDialogs(DialogResult.OK);
        Click("buttonDownload");

        Assert.Equal(new[] { PresenterResources.Title }, DialogTitles);
        Assert.Equal(patients, File.ReadAllText(PatientFile));
    }

    [Fact]
    public void EraseAnsweredYesClearsTheCardAndShowsItsProgress()
    {
        OpenOn(Smith, Card("DSN-100", "P-100", "Ann Smith", "1"), "tabPageEraseCard");
        List<string> infoLine = new List<string>();
        // The progress text is shown only while erasing, so every value labelInfo takes is
        // collected; 50 must be among them and the line is empty again at the end.
        Get<Label>("labelInfo").TextChanged += delegate(object sender, EventArgs e) { infoLine.Add(View.InfoText); };
        AnswerDialogs(DialogResult.Yes);
        Click("buttonErase");

        Assert.Equal("<Card SmartCard=\"false\" DeviceID=\"64\" />", ReadCard("Reader1").ToString());
        Assert.Equal(PresenterResources.CardErased, View.EraseMediaInfoText);
        Assert.Contains(string.Format(PresenterResources.Progress, 50), infoLine);
        Assert.Equal(string.Empty, View.InfoText);
    }

    [Fact]
    public void EraseAnsweredNoChangesNothing()
    {
        OpenOn(Smith, Card("DSN-100", "P-100", "Ann Smith", "1"), "tabPageEraseCard");
        string card = ReadCard("Reader1").ToString();
        // Answering No to the confirmation leaves just that one box and the card unchanged.
        AnswerDialogs(DialogResult.No);
        Click("buttonErase");

        Assert.Single(DialogTitles);
        Assert.Equal(card, ReadCard("Reader1").ToString());
    }

    [Fact]
    public void WritePrescriptionPutsThePatientsPrescriptionOnTheCard()
    {
        OpenOn(Smith, Card("DSN-100", "P-100", "Ann Smith"), "tabPageWritePrescription");
        // Unticking the erase box is what makes the written prescription carry DeleteAfterDelivery
        // false.
        Get<CheckBox>("chkBoxErasePrescription").Checked = false;
        Click("buttonWritePrescription");

        Assert.Equal("<Prescription DeleteAfterDelivery=\"false\">Pressure 10</Prescription>", ReadCard("Reader1").Element("Prescription").ToString());
        Assert.Equal(PresenterResources.PrescriptionWritten, View.WritePrescriptionInfo);
    }

    [Fact]
    public void WriteMessagesPutsThePatientsMessagesOnTheCard()
    {
        OpenOn(Smith, Card("DSN-100", "P-100", "Ann Smith"), "tabPageWriteMessages");
        Assert.Equal(DataCardUtilTabs.WriteMessages, View.CurrentSelectedTab);
        // The erase box is left as the view opened it, which gives DeleteAfterDelivery true on the
        // written messages.
        Click("buttonWriteMessages");

        Assert.Equal("<Messages DeleteAfterDelivery=\"true\">Bring the mask</Messages>", ReadCard("Reader1").Element("Messages").ToString());
        Assert.Equal(PresenterResources.MessagesWritten, View.WriteMessagesInfo);
    }

    [Fact]
    public void WritingIsRefusedWithoutPatientContextOrToAnotherPatientsCard()
    {
        // Three refusals, each on a fresh view: no patient context; Jones has no Messages element
        // in the fixture; and Jones given a prescription while Reader1 still holds Smith's DSN-100
        // card, which must stay unchanged.
        OpenOn(Guid.Empty, Card("DSN-100", "P-100", "Ann Smith"), "tabPageWritePrescription");
        string card = ReadCard("Reader1").ToString();
        Click("buttonWritePrescription");
        Assert.Equal(PresenterResources.NoPatientContext, View.WritePrescriptionInfo);
        Dispose();

        Open(Jones, AllTabs);
        SelectTab("tabPageWriteMessages");
        Click("buttonWriteMessages");
        Assert.Equal(PresenterResources.NoMessages, View.WriteMessagesInfo);
        Dispose();

        // The patient file is rewritten with Jones alone before the next Open, so the view reads
        // his new prescription.
        new XElement("Patients", Patient(Jones, "P-200", "Bob Jones", "DSN-200", new XElement("Prescription", "Pressure 12"))).Save(PatientFile);
        Open(Jones, AllTabs);
        SelectTab("tabPageWritePrescription");
        Click("buttonWritePrescription");
        Assert.Equal(PresenterResources.CardOfAnotherPatient, View.WritePrescriptionInfo);
        Assert.Equal(card, ReadCard("Reader1").ToString());
    }

    [Fact]
    public void AnActionWithNoCardWarns()
    {
        // No card is put in, so Assign has nothing to write and raises a single box.
        Open(Smith, AllTabs);
        SelectTab("tabPageAssignCard");
        AnswerDialogs(DialogResult.OK);
        Click("buttonAssign");
        Assert.Equal(new[] { PresenterResources.Title }, DialogTitles);
    }

    [Fact]
    public void ACardThatCantBeReadOrIsTakenOutDuringErasingIsReported()
    {
        OpenOn(Smith, Card("DSN-100", "P-100", "Ann Smith", "1"), "tabPageEraseCard");
        // Takes the card out as soon as the progress reaches 50, in the middle of the erase.
        Get<Label>("labelInfo").TextChanged += delegate
        {
            if (View.InfoText == string.Format(PresenterResources.Progress, 50))
                TakeCard("Reader1");
        };
        // Three answers are queued: Yes to the confirmation and OK to the error in the first
        // click, with the last OK left for the second click.
        AnswerDialogs(DialogResult.Yes, DialogResult.OK, DialogResult.OK);
        Click("buttonErase");
        Assert.Equal(new[] { PresenterResources.Title, PresenterResources.Title }, DialogTitles);
        Assert.NotEqual(PresenterResources.CardErased, View.EraseMediaInfoText);

        // Reader1 is now empty and Reader2 holds unreadable XML. A count of three means the second
        // click raised one box only, so no confirmation was asked before the bad card was
        // reported.
        File.WriteAllText(Path.Combine(Media, "Reader2", "card.xml"), "<Card");
        Click("buttonErase");
        Assert.Equal(3, DialogTitles.Count);
    }
}
