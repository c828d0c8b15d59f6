/*
 * Defines everything the Data Card Utilities presenter reads from and writes to its view, so the
 * presenter never touches form controls. The four Update...Information methods all receive the
 * same DataCardPatientInfo from each reader refresh. Each tab has its own info text and colour
 * set, beside the shared one from IBaseView. MediaControllerProcessing is set by the presenter
 * around each card operation and checked before refreshing or showing progress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.InfrastructureViewInterface;

namespace Obtedex.EncoreBasic.DataCardUtilitiesViewInterface
{
    /// <summary>
    /// The Data Card Utilities view, as its presenter sees it.
    /// </summary>
    public interface IDataCardUtilsView : IBaseView
    {
        /// <summary>
        /// The reader in which the presenter initializes a card, chosen from the list that
        /// AddReader fills.
        /// </summary>
        int SelectedMediaID { get; set; }
        string PatientName { get; set; }
        string PatientID { get; set; }
        /// <summary>
        /// An empty GUID is how the presenter recognises that no patient context is open.
        /// </summary>
        Guid PatientGUID { get; set; }
        int DeviceID { get; set; }

        void UpdateDownloadInformation(DataCardPatientInfo dataCardPatientInfo);
        void UpdatePreviewInformation(DataCardPatientInfo dataCardPatientInfo);
        void UpdateEraseInformation(DataCardPatientInfo dataCardPatientInfo);
        void UpdateAssignCardInformation(DataCardPatientInfo dataCardPatientInfo);

        bool DeletePrescriptionAfterDelivery { get; }
        string WritePrescriptionInfo { get; set; }
        Color WritePrescriptionInfoForeColor { get; set; }
        Color WritePrescriptionInfoBackColor { get; set; }
        string WriteMessagesInfo { get; set; }
        Color WriteMessagesInfoForeColor { get; set; }
        Color WriteMessagesInfoBackColor { get; set; }
        bool DeleteMessagesAfterDelivery { get; }

        /// <summary>
        /// The presenter saves this, shows a wait cursor during a card operation, and then restores
        /// it.
        /// </summary>
        Cursor CurrentCursor { get; set; }
        void RefreshView();
        void ShowInformationMessage(string title, string message);
        void EnableFinishButton(bool enabled);
        /// <summary>
        /// The presenter keeps retrying a failed initialization for as long as this answers Retry.
        /// </summary>
        InitializationRetryDialogResult ShowRetryDialog();
        void SetFinishTab();
        void ShowErrorMessage(string title, string message);
        bool ShowWarningYesNo(string title, string message);
        void EnableInitializeButton(bool enabled);
        string InitializeInfoText { get; set; }
        Color InitializeInfoForeColor { get; set; }
        Color InitializeInfoBackColor { get; set; }
        bool InfoTextVisible { get; set; }
        void EnableView(bool enabled);
        void EnableSingleRICardTabs(bool enable);
        void ShowReportDialog(SectionReport report, TherapyReportType reportType);
        string ShowFileSaveDialog(TherapyReportType reportType);
        void ShowWarningMessage(string title, string message);
        void RefreshPatientDetail();

        string DownloadInfoText { get; set; }
        Color DownloadInfoForeColor { get; set; }
        Color DownloadInfoBackColor { get; set; }
        string AssignPatientInfoText { get; set; }
        Color AssignPatientInfoForeColor { get; set; }
        Color AssignPatientInfoBackColor { get; set; }
        /// <summary>
        /// Read when a download runs, to decide whether the card is erased after its records are
        /// saved, and also when the card info is built.
        /// </summary>
        bool EraseCardAfterDownloadChecked { get; }
        bool ReturnCardToSamePatientChecked { get; }
        DownloadAction DownloadAction { get; }
        bool DownloadFinished { get; set; }
        bool DownloadSuccessful { get; set; }
        bool MediaControllerProcessing { get; set; }
        void EnableExitButton(bool enabled);
        string EraseMediaInfoText { get; set; }
        Color EraseMediaInfoForeColor { get; set; }
        Color EraseMediaInfoBackColor { get; set; }
        DataCardUtilTabs CurrentSelectedTab { get; set; }

        void ClearUninitializedReaderList();
        void AddReader(int mediaID, string mediaName);
    }
}
