/*
 * A Windows Forms dialog that drives data-card and smart-card work in up to seven tabs:
 * initialize, assign, preview, download, erase, write prescription and write messages. Button
 * clicks go to a DataCardUtilsPresenter built with this form as its view. The presenter pushes
 * state back through the IDataCardUtilsView members: reader list entries, patient and card details
 * in PatientInfo panels, message texts and colours, and dialogs. A MediaController, when its
 * factory succeeds, raises card-inserted, card-removed and readers-updated events, and each of
 * these refreshes the reader list. It also raises progress events, which go straight to the
 * presenter. Load subscribes to these events and the Exit button unsubscribes from them before the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Obtedex.EncoreBasic.DataCardUtilitiesPresenter;
using Obtedex.EncoreBasic.DataCardUtilitiesViewInterface;
using Obtedex.EncoreBasic.InfrastructureView;
using Obtedex.EncoreBasic.InfrastructureViewInterface;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.ReportsView;
using Obtedex.EncoreBasic.Infrastructure.SharedResources;

using Encore.Logger;
using EncoreLite.DataContainers;

using GrapeCity.ActiveReports;

using Infragistics.Win.UltraWinGrid;

using Encore.MediaController;
using Encore.MediaController.Common;
using Obtedex.EncoreBasic.DataCardUtilitiesView.Properties;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;

namespace Obtedex.EncoreBasic.DataCardUtilitiesView
{
    /// <summary>
    /// This is the view for the Data Card Utilities
    /// </summary>
    public class DataCardUtilsView : Form, IDataCardUtilsView, IBaseView
    {
        /// <summary>
        /// Wraps UpdateMediaStatus inside the controller event handlers. The delegate is invoked
        /// directly, so the refresh runs on whatever thread raised the controller event.
        /// </summary>
        protected delegate void MediaReaderCardStatusHandler();

        /// <summary>
        /// Created in the constructor with this form as its view. Every button handler and the
        /// tab-change handler forward to it.
        /// </summary>
        private DataCardUtilsPresenter _dataCardUtilsPresenter = null;
        /// <summary>
        /// Stays null when MediaController.Factory throws. Load and the Exit handler both check for
        /// null, so the form still opens without card events.
        /// </summary>
        private MediaController _controller = null;
        /// <summary>
        /// The handler delegates are kept in fields so that the Exit handler removes the same
        /// instances that Load added.
        /// </summary>
        private CardEventDelegate _mediaReaderCardInsertedDelegate;
        private CardEventDelegate _mediaReaderCardRemovedDelegate;
        private ReaderProgressDelegate _readerProgressDelegate;        

        /// <summary>
        /// Backing list for gridAvailableReaders. AddReader and ClearUninitializedReaderList change
        /// it and then call DataBind so the grid shows the change.
        /// </summary>
        private List<GenericListItem> _readers = new List<GenericListItem>();
        /// <summary>
        /// Starts as None and is exposed read-only through the DownloadAction property.
        /// </summary>
        private DownloadAction _downloadAction = DownloadAction.None;
        /// <summary>
        /// Backing fields for the DownloadSuccessful and MediaControllerProcessing properties.
        /// </summary>
        private bool _downloadSuccessful = false;
        private bool _downloadUnderMediaControllerProcess = false;

        /// <summary>
        /// Media ID of the reader row last activated in the grid. It is -1 until a row is
        /// activated, and 0 if that row's DataID could not be parsed.
        /// </summary>
        public int SelectedMediaID { get; set; }

        /// <summary>
        /// GetDefaultFileName reads this name to build report file names. This class never assigns
        /// it.
        /// </summary>
        public string PatientName { get; set; }

        public string PatientID { get; set; }

        /// <summary>
        /// Guid.Empty means no patient is in context. Every Update*Information method branches on
        /// this value.
        /// </summary>
        public Guid PatientGUID { get; set; }

        /// <summary>
        /// Starts at -1. If it is still 0 or less when Initialize is clicked, the click handler
        /// replaces it with 64.
        /// </summary>
        public int DeviceID { get; set; }

        #region -- Constructors --

        /// <summary>
        /// Contructor
        /// </summary>
        public DataCardUtilsView(DataCardUtilTabs[] tabsToDisplay)
        {
            //Initialize default value - PatientID
            PatientID = string.Empty;
            // Patient context starts empty. Only the constructors that take a patientGuid change
            // it.
            PatientGUID = Guid.Empty;
            DeviceID = -1;

            // Processes pending window messages before any of this form's controls are created.
            Application.DoEvents();
            // Must run before SetTabs and the presenter, because both touch controls that only
            // exist after this call.
            InitializeComponent();

            // Created before SetTabs because selecting a tab there can reach
            // tabMain_SelectedTabChanged, which calls the presenter.
            _dataCardUtilsPresenter = new DataCardUtilsPresenter(this);
            // Shows only the requested tabs and picks the one that opens first.
            SetTabs(tabsToDisplay);

            // The MediaController object needs to be initialized. This object manages the interaction with
            // the SmarCard readers.
            try
            {
                // On failure only an error is logged. _controller stays null and no card events
                // will arrive.
                _controller = MediaController.Factory();
            }
            catch (Exception exception)
            {
                //Log the exception
                Log.LogError("Error initializing the MediaController. Please check that the Smart Card Windows service is running.", exception, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            }

            // No reader is selected until a grid row is activated.
            SelectedMediaID = -1;
        }

        /// <summary>
        /// Contructor
        /// </summary>
        public DataCardUtilsView(Guid patientGuid, DataCardUtilTabs[] tabsToDisplay) :
            this(tabsToDisplay)
        {
            // The chained constructor has already run, so this replaces its Guid.Empty default
            // with the given patient.
            PatientGUID = patientGuid;
        }

        /// <summary>
        /// Contructor
        /// </summary>
        public DataCardUtilsView(Guid patientGuid, DataCardUtilTabs[] tabsToDisplay, int deviceId) :
            this(tabsToDisplay)
        {
            // Same as the constructor above, and also replaces the default DeviceID of -1.
            PatientGUID = patientGuid;
            DeviceID = deviceId;
        }

        #endregion

        #region -- MediaController Event Handlers --

        /// <summary>
        /// Callback function to be used when a MediaReaderCardInserted event is raised by the media controller.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void Controller_MediaReaderCardInserted(GenericReader o, EventArgs e)
        {
            // Sender and arguments are ignored. Any insertion simply triggers a full reader-list
            // refresh.
            MediaReaderCardStatusHandler cardInsertStatus = new MediaReaderCardStatusHandler(UpdateMediaStatus);

            cardInsertStatus();
        }

        /// <summary>
        /// Card removal is handled exactly like insertion: the reader list is rebuilt.
        /// </summary>
        private void Controller_MediaReaderCardRemoved(GenericReader o, EventArgs e)
        {
            MediaReaderCardStatusHandler cardInsertStatus = new MediaReaderCardStatusHandler(UpdateMediaStatus);

            cardInsertStatus();
        }

        /// <summary>
        /// A change in the set of readers also rebuilds the list through UpdateMediaStatus.
        /// </summary>
        private void Controller_MediaReaderUpdated(object o, EventArgs e)
        {
            MediaReaderCardStatusHandler mediaReaderUpdatedStatus = new MediaReaderCardStatusHandler(UpdateMediaStatus);

            mediaReaderUpdatedStatus();
        }

        /// <summary>
        /// Progress events are passed to the presenter unchanged, sender included.
        /// </summary>
        private void Controller_MediaReaderProgress(object o, ReaderProgressEventArgs e)
        {
            _dataCardUtilsPresenter.UpdateReaderProgress(o, e);
        }

        #endregion

        #region -- Form Event Handlers --

        /// <summary>
        /// Sets up the patient, subscribes to the controller events, binds the reader grid and
        /// fills it once, all under a wait cursor.
        /// </summary>
        private void DataCardUtilsView_Load(object sender, EventArgs e)
        {
            // The previous cursor is saved so it can be restored at the end of Load.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // The presenter learns the current patient before the first reader refresh at the end
            // of Load.
            _dataCardUtilsPresenter.SetCurrentPatient();

            // Stored in fields so the Exit handler can unsubscribe these exact delegates.
            _mediaReaderCardInsertedDelegate = new CardEventDelegate(Controller_MediaReaderCardInserted);
            _mediaReaderCardRemovedDelegate = new CardEventDelegate(Controller_MediaReaderCardRemoved);
            _readerProgressDelegate = new ReaderProgressDelegate(Controller_MediaReaderProgress);

            // Skipped when the controller failed to initialize. The grid is still bound and
            // refreshed below.
            if (_controller != null)
            {
                _controller.CardInserted += _mediaReaderCardInsertedDelegate;
                _controller.CardRemoved += _mediaReaderCardRemovedDelegate;
                // A new EventHandler is created here and another one at Exit. Removal still works
                // because delegates compare equal when their target and method match.
                _controller.ReadersUpdated += new EventHandler(Controller_MediaReaderUpdated);
                _controller.ReaderProgress += _readerProgressDelegate;
            }

            // Binding must come first: SetupGridColumns looks up the DataID, DataValue and
            // SortOrder columns by name, and those columns exist only once the grid has a data
            // source.
            gridAvailableReaders.DataSource = _readers;
            SetupGridColumns();
            // Fills the grid for the first time, before any controller event has arrived.
            UpdateMediaStatus();

            //Restore cursor
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Unsubscribes from the controller, announces the exit to the rest of the application, and
        /// closes with DialogResult.Cancel.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            Application.DoEvents();

            // Without this, the controller would keep calling handlers on a closed form.
            if (_controller != null)
            {
                _controller.CardInserted -= _mediaReaderCardInsertedDelegate;
                _controller.CardRemoved -= _mediaReaderCardRemovedDelegate;
                _controller.ReadersUpdated -= new EventHandler(Controller_MediaReaderUpdated);
                _controller.ReaderProgress -= _readerProgressDelegate;
            }

            // The exit message is raised through EventManager with success colours, so other
            // listeners can display it.
            InfoMessageData infoMessageData = new InfoMessageData();
            infoMessageData.InfoText = Resources.DataCardUtils_Exit;
            infoMessageData.InfoBackColor = EncoreBasicColor.SuccessBackColor;
            infoMessageData.InfoForeColor = EncoreBasicColor.SuccessForeColor;

            InfoMessageEventArgs args = new InfoMessageEventArgs(infoMessageData);
            EventManager.RaiseDisplayInfoMessage(this, args);

            // Cancel is the only DialogResult this form sets in its shown code.
            DialogResult = DialogResult.Cancel;
            this.Close();

        }

      
		/// <summary>
		/// Each action button only forwards to the matching presenter method. The presenter reads
		/// the state it needs back through the view properties.
		/// </summary>
		private void buttonDownload_Click(object sender, EventArgs e)
        {
            _dataCardUtilsPresenter.DownloadFromMedia();
        }

        private void buttonAssign_Click(object sender, EventArgs e)
        {
            _dataCardUtilsPresenter.AssignCard();
        }

        private void buttonErase_Click(object sender, EventArgs e)
        {
            _dataCardUtilsPresenter.EraseMedia();
        }

        private void buttonInitialize_Click(object sender, EventArgs e)
        {
            // For example, a view built without a deviceId has DeviceID -1, so it sends 64 to the
            // presenter. An explicit positive DeviceID is kept.
            if (this.DeviceID <= 0)
                this.DeviceID = 64;

            _dataCardUtilsPresenter.InitializeMedia();
        }

        private void buttonFinish_Click(object sender, EventArgs e)
        {
            _dataCardUtilsPresenter.FinishInitialization();
        }

        private void buttonWritePrescription_Click(object sender, EventArgs e)
        {
            _dataCardUtilsPresenter.WritePrescription();
        }

        /// <summary>
        /// Records the activated reader's DataID as SelectedMediaID and enables Initialize when
        /// that ID parses.
        /// </summary>
        private void gridAvailableReaders_AfterRowActivate(object sender, EventArgs e)
        {
            int mediaId = -1;
            // If parsing fails, TryParse sets mediaId to 0. For a DataID of 3, SelectedMediaID
            // becomes 3 and Initialize is enabled.
            bool success = int.TryParse(gridAvailableReaders.ActiveRow.Cells["DataID"].Value.ToString(), out mediaId);

            this.SelectedMediaID = mediaId;
            // A failed parse does not disable the button. It stays in whatever state it was in
            // before.
            if (success)
                this.buttonInitialize.Enabled = true;
        }

        private void tabMain_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Tabs are matched by their keys, which are set in InitializeComponent. An unknown key
            // logs an error and leaves CurrentSelectedTab unchanged.
            if (tabPageInitialize.Tab.Key == e.Tab.Key)
            {
                CurrentSelectedTab = DataCardUtilTabs.Initialize;
            }
            else if (tabPageAssignCard.Tab.Key == e.Tab.Key)
            {
                CurrentSelectedTab = DataCardUtilTabs.AssignCard;
            }
            else if (tabPagePreviewCard.Tab.Key == e.Tab.Key)
            {
                CurrentSelectedTab = DataCardUtilTabs.PreviewCard;
            }
            else if (tabPageDownloadCard.Tab.Key == e.Tab.Key)
            {
                CurrentSelectedTab = DataCardUtilTabs.DownloadCard;
            }
            else if (tabPageEraseCard.Tab.Key == e.Tab.Key)
            {
                CurrentSelectedTab = DataCardUtilTabs.EraseCard;
            }
            else if (tabPageWritePrescription.Tab.Key == e.Tab.Key)
            {
                CurrentSelectedTab = DataCardUtilTabs.WritePrescription;
            }
            else if (tabPageWriteMessages.Tab.Key == e.Tab.Key)
            {
                CurrentSelectedTab = DataCardUtilTabs.WriteMessages;
            }
            else
            {
                //Log the error message
                Log.LogError("Unable to set the property CurrentSelectedTab as " + e.Tab.Key + " is missing", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            }

            // The presenter is told about every tab change, including one whose key was not
            // recognized.
            _dataCardUtilsPresenter.UpdateTabs();
        }

        #endregion

        #region -- Info Message Properties --

        /// <summary>
        /// InfoText and its two colour properties read and write the form-level labelInfo directly.
        /// </summary>
        public string InfoText
        {
            get { return this.labelInfo.Text; }
            set { this.labelInfo.Text = value; }
        }

        public System.Drawing.Color InfoForeColor
        {
            get { return this.labelInfo.ForeColor; }
            set { this.labelInfo.ForeColor = value; }
        }

        public System.Drawing.Color InfoBackColor
        {
            get { return this.labelInfo.BackColor; }
            set { this.labelInfo.BackColor = value; }
        }

        #endregion

        #region -- IDataCardUtilsView Members --

        /// <summary>
        /// Fills the download panel from dataCardPatientInfo. The out-of-patient or in-patient
        /// variant is chosen by whether PatientGUID is empty.
        /// </summary>
        public void UpdateDownloadInformation(DataCardPatientInfo dataCardPatientInfo)
        {
            if (dataCardPatientInfo == null)
                throw new ArgumentNullException("dataCardPatientInfo");

            // With no media or multiple readers, both halves of the panel are cleared, the headers
            // are hidden and the message is blanked. The early return also leaves chkBoxEraseCard
            // unchanged.
            if (dataCardPatientInfo.NoMediaPresent || dataCardPatientInfo.MultipleRIPresent)
            {
                this.SetDataCardInformation(this.patientInfoDownload, null, null);
                this.SetPatientInfoText(this.patientInfoDownload, string.Empty, PatientInfoTextMessageType.Empty);

                return;
            }

            // Guid.Empty means no patient context, so the card is judged only against local
            // patients.
            if (this.PatientGUID.Equals(Guid.Empty))
            {
                this.UpdateDownloadInformationForOutOfOPatient(dataCardPatientInfo);
            }
            else
            {
                this.UpdateDownloadInformationForInPatient(dataCardPatientInfo);
            }

            // Reached only when card data was shown. The erase checkbox then follows the
            // DeleteAfterDownload flag.
            this.chkBoxEraseCard.Checked = dataCardPatientInfo.DeleteAfterDownload;
        }

        /// <summary>
        /// Update download particular when we are in Out of Patient Context
        /// </summary>
        /// <param name="dataCardPatientInfo"></param>
        private void UpdateDownloadInformationForOutOfOPatient(DataCardPatientInfo dataCardPatientInfo)
        {
            // No DSN found on Card
            if (dataCardPatientInfo.NoDSNFoundOnCard)
            {
                // Passing null for both halves clears them and hides the headers.
                this.SetDataCardInformation(this.patientInfoDownload, null, null);

                // Only the message differs between a plain card and a smart card.
                if (!dataCardPatientInfo.isSmartCard)
                    this.SetPatientInfoText(this.patientInfoDownload, Resources.DataCardsUtilsView_DSNNotFoundOnCard, PatientInfoTextMessageType.Error);
                else
                    this.SetPatientInfoText(this.patientInfoDownload, Resources.DataCardsUtilsView_DSNNotFoundOnSmartCard, PatientInfoTextMessageType.Error);
                
                return;
            }

            // Only the card half is filled. A null patient half also hides both headers.
            this.SetDataCardInformation(this.patientInfoDownload, dataCardPatientInfo, null);

            // Order of checks: a card claimed by several local patients wins, then a card with no
            // local patient. A card owned by exactly one local patient clears the message.
            if (dataCardPatientInfo.CardBelongsToMultipleLocalPatient)
            {
                this.SetPatientInfoText(this.patientInfoDownload, Resources.DataCardsUtilsView_OPContext_CardBelongsToMultiple, PatientInfoTextMessageType.Error);
            }
            else if (!dataCardPatientInfo.CardBelongsToLocalPatient)
            {
                this.SetPatientInfoText(this.patientInfoDownload, Resources.DataCardsUtilsView_OPContext_CardPatientDoesnotExist, PatientInfoTextMessageType.Error);
            }
            else
            {
                this.SetPatientInfoText(this.patientInfoDownload, string.Empty, PatientInfoTextMessageType.Empty);
            }
        }

        /// <summary>
        /// Update download particular when we are in In Patient Context
        /// </summary>
        /// <param name="dataCardPatientInfo"></param>
        private void UpdateDownloadInformationForInPatient(DataCardPatientInfo dataCardPatientInfo)
        {
            // In patient context both halves are filled. Because both arguments are non-null, the
            // headers are shown.
            if (dataCardPatientInfo.NoDSNFoundOnCard)
            {
                // Even with no DSN on the card, the card and current-patient details stay visible
                // next to the error.
                this.SetDataCardInformation(this.patientInfoDownload, dataCardPatientInfo, dataCardPatientInfo);
                this.SetPatientInfoText(this.patientInfoDownload, Resources.DataCardsUtilsView_CardPatientDoesNotExist, PatientInfoTextMessageType.Error);

                return;
            }

            this.SetDataCardInformation(this.patientInfoDownload, dataCardPatientInfo, dataCardPatientInfo);

            // Success requires a match with the current patient and no claim by several patients.
            // For example, Current true and Multiple true falls through to the checks below.
            if (dataCardPatientInfo.CardBelongsToCurrentPatient && !dataCardPatientInfo.CardBelongsToMultipleLocalPatient)
            {
                this.SetPatientInfoText(this.patientInfoDownload, Resources.DataCardUtilsView_CardBelongsToSamePatient, PatientInfoTextMessageType.Success);
            }
            else
            {
                // Checks run in order and the first match returns: card owned by another local
                // patient, then no DSN for the current patient, then several owners versus no
                // owner.
                if (dataCardPatientInfo.CardBelongsToLocalPatient)
                {
                    this.SetPatientInfoText(this.patientInfoDownload, Resources.DataCardUtilsView_CardBelongsToEBPatient, PatientInfoTextMessageType.Error);
                    return;
                }

                if (dataCardPatientInfo.NoDSNFoundForCurrentPatient)
                {
                    this.SetPatientInfoText(this.patientInfoDownload, Resources.DataCardsUtilsView_DSNNotFoundForCurrentPatient, PatientInfoTextMessageType.Error);
                    return;
                }

                if (dataCardPatientInfo.CardBelongsToMultipleLocalPatient)
                {
                    this.SetPatientInfoText(this.patientInfoDownload, Resources.DataCardsUtilsView_CardsBelongsToMultiplePatient, PatientInfoTextMessageType.Error);
                }
                else
                {
                    this.SetPatientInfoText(this.patientInfoDownload, Resources.DataCardsUtilsView_CardPatientDoesNotExist, PatientInfoTextMessageType.Error);
                }
            }
        }

        /// <summary>
        /// Fills the preview panel. Only the card half is shown; the patient-record half stays
        /// empty and the headers stay hidden.
        /// </summary>
        public void UpdatePreviewInformation(DataCardPatientInfo dataCardPatientInfo)
        {
            if (dataCardPatientInfo == null)
                throw new ArgumentNullException("dataCardPatientInfo");

            // Headers are hidden in every case, with or without media.
            SetDataDisplayHeaders(this.patientInfoPreview, false);

            if (dataCardPatientInfo.NoMediaPresent || dataCardPatientInfo.MultipleRIPresent)
            {
                SetDataDisplayHeaders(this.patientInfoPreview, false);
                SetCardDataDisplay(this.patientInfoPreview, null);
                SetPatientDataDisplay(this.patientInfoPreview, null);

                SetPatientInfoText(this.patientInfoPreview, string.Empty, PatientInfoTextMessageType.Empty);

                return;
            }

            // Card details only. A null patient half clears the patient-record fields.
            SetDataCardInformation(this.patientInfoPreview, dataCardPatientInfo, null);

            if (this.PatientGUID.Equals(Guid.Empty))
            {
                if (dataCardPatientInfo.NoDSNFoundOnCard)
                {
                    if (dataCardPatientInfo.isSmartCard)
                        SetPatientInfoText(this.patientInfoPreview, Resources.DataCardsUtilsView_DSNNotFoundOnSmartCard, PatientInfoTextMessageType.Error);
                    else
                        SetPatientInfoText(this.patientInfoPreview, Resources.DataCardsUtilsView_DSNNotFoundOnCard, PatientInfoTextMessageType.Error);
                }
                else
                {
                    // Outside patient context, several owners is reported before the single-owner
                    // and no-owner cases.
                    if (dataCardPatientInfo.CardBelongsToMultipleLocalPatient)
                    {
                        SetPatientInfoText(this.patientInfoPreview, Resources.DataCardsUtilsView_OPContext_CardBelongsToMultiple, PatientInfoTextMessageType.Error);
                    }
                    else
                    {
                        // A card that belongs to exactly one local patient, outside patient
                        // context, clears the message text.
                        if (dataCardPatientInfo.CardBelongsToLocalPatient)
                        {
                            SetPatientInfoText(this.patientInfoPreview, string.Empty, PatientInfoTextMessageType.Empty);
                        }
                        else
                        {
                            SetPatientInfoText(this.patientInfoPreview, Resources.DataCardsUtilsView_OPContext_CardPatientDoesnotExist, PatientInfoTextMessageType.Error);
                        }
                    }
                }
            }
            else 
            {
                // In patient context the order is: several owners, then current patient (success),
                // then another local patient, then the remaining cases.
                if (dataCardPatientInfo.CardBelongsToMultipleLocalPatient)
                {
                    SetPatientInfoText(this.patientInfoPreview, Resources.DataCardsUtilsView_CardsBelongsToMultiplePatient, PatientInfoTextMessageType.Error);
                }
                else
                {
                    if (dataCardPatientInfo.CardBelongsToCurrentPatient)
                    {
                        SetPatientInfoText(this.patientInfoPreview, Resources.DataCardUtilsView_CardBelongsToSamePatient, PatientInfoTextMessageType.Success);
                    }
                    else
                    {
                        if (dataCardPatientInfo.CardBelongsToLocalPatient)
                        {
                            SetPatientInfoText(patientInfoPreview, Resources.DataCardUtilsView_CardBelongsToEBPatient, PatientInfoTextMessageType.Error);
                            return;
                        }

                        // This line is reached only when CardBelongsToLocalPatient is false, so
                        // the condition holds and the does-not-exist message is shown.
                        if (!dataCardPatientInfo.CardBelongsToLocalPatient || dataCardPatientInfo.NoDSNFoundForCurrentPatient || dataCardPatientInfo.NoDSNFoundOnCard)
                        {
                            SetPatientInfoText(this.patientInfoPreview, Resources.DataCardsUtilsView_CardPatientDoesNotExist, PatientInfoTextMessageType.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the erase panel. It follows the same branch order as UpdatePreviewInformation but
        /// writes to patientInfoErase.
        /// </summary>
        public void UpdateEraseInformation(DataCardPatientInfo dataCardPatientInfo)
        {
            if (dataCardPatientInfo == null)
                throw new ArgumentNullException("dataCardPatientInfo");

            SetDataDisplayHeaders(this.patientInfoPreview, false);

            if (dataCardPatientInfo.NoMediaPresent || dataCardPatientInfo.MultipleRIPresent)
            {
                // With no media or multiple readers, the erase panel is cleared and its message
                // blanked.
                SetDataCardInformation(this.patientInfoErase, null, null);
                SetPatientInfoText(this.patientInfoErase, string.Empty, PatientInfoTextMessageType.Empty);
                return;
            }

            // Card half only, with the headers hidden. The patient-record half stays empty in both
            // contexts.
            SetDataCardInformation(this.patientInfoErase, dataCardPatientInfo, null);
            if (PatientGUID.Equals(Guid.Empty))
            {
                SetCardDataDisplay(this.patientInfoErase, dataCardPatientInfo);

                if (dataCardPatientInfo.NoDSNFoundOnCard)
                {
                    if (dataCardPatientInfo.isSmartCard)
                        SetPatientInfoText(patientInfoErase, Resources.DataCardsUtilsView_DSNNotFoundOnSmartCard, PatientInfoTextMessageType.Error);
                    else
                        SetPatientInfoText(this.patientInfoErase, Resources.DataCardsUtilsView_DSNNotFoundOnCard, PatientInfoTextMessageType.Error);
                }
                else
                {
                    if (dataCardPatientInfo.CardBelongsToMultipleLocalPatient)
                    {
                        SetPatientInfoText(this.patientInfoErase, Resources.DataCardsUtilsView_OPContext_CardBelongsToMultiple, PatientInfoTextMessageType.Error);
                    }
                    else
                    {
                        // A card that belongs to exactly one local patient, outside patient
                        // context, clears the previous message.
                        if (dataCardPatientInfo.CardBelongsToLocalPatient)
                            SetPatientInfoText(this.patientInfoErase, string.Empty, PatientInfoTextMessageType.Empty);
                        else
                            SetPatientInfoText(this.patientInfoErase, Resources.DataCardsUtilsView_OPContext_CardPatientDoesnotExist, PatientInfoTextMessageType.Error);
                    }
                }
            }
            else // PatientGUID != Guid.Empty, Means we are on Context Pat details
            {
                SetDataCardInformation(this.patientInfoErase, dataCardPatientInfo, null);
                // Several owners is checked first. A match with the current patient returns with a
                // success message.
                if (dataCardPatientInfo.CardBelongsToMultipleLocalPatient)
                {
                    SetPatientInfoText(this.patientInfoErase, Resources.DataCardsUtilsView_CardsBelongsToMultiplePatient, PatientInfoTextMessageType.Error);
                }
                else
                {
                    if (dataCardPatientInfo.CardBelongsToCurrentPatient)
                    {
                        SetPatientInfoText(this.patientInfoErase, Resources.DataCardUtilsView_CardBelongsToSamePatient, PatientInfoTextMessageType.Success);
                        return;
                    }
                    else
                    {
                        if (dataCardPatientInfo.CardBelongsToLocalPatient)
                        {
                            SetPatientInfoText(this.patientInfoErase, Resources.DataCardUtilsView_CardBelongsToEBPatient, PatientInfoTextMessageType.Error);
                            return;
                        }
                    }
                    // Reached only when the card belongs to neither the current patient nor any
                    // local patient, so the condition holds and the does-not-exist message is
                    // shown.
                    if (!dataCardPatientInfo.CardBelongsToLocalPatient || dataCardPatientInfo.NoDSNFoundForCurrentPatient || dataCardPatientInfo.NoDSNFoundOnCard)
                    {
                        SetPatientInfoText(this.patientInfoErase, Resources.DataCardsUtilsView_CardPatientDoesNotExist, PatientInfoTextMessageType.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Shows, in the card half, what the card would carry after assignment, and marks whether
        /// it already belongs to the current patient.
        /// </summary>
        public void UpdateAssignCardInformation(DataCardPatientInfo dataCardPatientInfo)
        {
            if (dataCardPatientInfo == null)
                throw new ArgumentNullException("dataCardPatientInfo");

            // This mutates the caller's object. The card ID and name become the current patient's,
            // and the card device fields are blanked, so the panel previews the assigned card
            // rather than its present contents.
            dataCardPatientInfo.CardPatientID = dataCardPatientInfo.CurrentPatientID;
            dataCardPatientInfo.CardPatientName = dataCardPatientInfo.CurrentPatientName;
            dataCardPatientInfo.CardPatientDeviceDescription = string.Empty;
            dataCardPatientInfo.CardPatientDeviceModel = string.Empty;
            dataCardPatientInfo.CardPatientDeviceDescription = string.Empty;
            dataCardPatientInfo.CardPatientDeviceSerial = string.Empty;

            // With no media or multiple readers the panel is blanked and both warning labels are
            // hidden, so a warning from an earlier card does not remain.
            if (dataCardPatientInfo.NoMediaPresent || dataCardPatientInfo.MultipleRIPresent)
            {
                SetDataDisplayHeaders(this.patientInfoAssign, false);
                SetCardDataDisplay(this.patientInfoAssign, null);
                SetPatientDataDisplay(this.patientInfoAssign, null);

                SetPatientInfoText(this.patientInfoAssign, string.Empty, PatientInfoTextMessageType.Empty);

                this.labelAssignWarning.Visible = false;
                this.labelAssignWarning2.Visible = false;
                return;
            }

            SetDataDisplayHeaders(this.patientInfoAssign, false);

            SetCardDataDisplay(this.patientInfoAssign, dataCardPatientInfo);
            // The patient-record half stays empty because the card half already shows the current
            // patient.
            SetPatientDataDisplay(this.patientInfoAssign, null); // Clear the patient record information

            // Info colours (not error colours) mark a card that can be assigned. Success marks one
            // already assigned to this patient.
            if (dataCardPatientInfo.CardBelongsToCurrentPatient)
            {
                SetPatientInfoText(this.patientInfoAssign, Resources.DataCardUtilsView_CardBelongsToSamePatient, PatientInfoTextMessageType.Success);
            }
            else
            {
                SetPatientInfoText(this.patientInfoAssign, Resources.DataCardUtilsView_AssignCard, PatientInfoTextMessageType.Info);
            }

            // The two warning labels are shown or hidden together, following DisplayWarning.
            if (dataCardPatientInfo.DisplayWarning)
            {
                labelAssignWarning.Visible = true;
                labelAssignWarning2.Visible = true;
            }
            else
            {
                labelAssignWarning.Visible = false;
                labelAssignWarning2.Visible = false;
            }
        }

        /// <summary>
        /// The checkbox starts checked, so this reads true until the user clears it.
        /// </summary>
        public bool DeletePrescriptionAfterDelivery
        {
            get { return this.chkBoxErasePrescription.Checked; }
        }

        /// <summary>
        /// WritePrescriptionInfo and its colour properties map directly onto
        /// labelWritePrescriptionInfo.
        /// </summary>
        public string WritePrescriptionInfo
        {
            get { return this.labelWritePrescriptionInfo.Text; }
            set { this.labelWritePrescriptionInfo.Text = value; }
        }

        public System.Drawing.Color WritePrescriptionInfoForeColor
        {
            get { return this.labelWritePrescriptionInfo.ForeColor; }
            set { this.labelWritePrescriptionInfo.ForeColor = value; }
        }

        public System.Drawing.Color WritePrescriptionInfoBackColor
        {
            get { return this.labelWritePrescriptionInfo.BackColor; }
            set { this.labelWritePrescriptionInfo.BackColor = value; }
        }

        /// <summary>
        /// WriteMessagesInfo and its colour properties map directly onto labelWriteMessageInfo.
        /// </summary>
        public string WriteMessagesInfo
        {
            get { return this.labelWriteMessageInfo.Text; }
            set { this.labelWriteMessageInfo.Text = value; }
        }

        public System.Drawing.Color WriteMessagesInfoForeColor
        {
            get { return this.labelWriteMessageInfo.ForeColor; }
            set { this.labelWriteMessageInfo.ForeColor = value; }
        }

        public System.Drawing.Color WriteMessagesInfoBackColor
        {
            get { return this.labelWriteMessageInfo.BackColor; }
            set { this.labelWriteMessageInfo.BackColor = value; }
        }

        /// <summary>
        /// This checkbox also starts checked.
        /// </summary>
        public bool DeleteMessagesAfterDelivery
        {
            get { return this.chkBoxEraseMessages.Checked; }
        }

        /// <summary>
        /// Wraps the static Cursor.Current, which is not tied to this form.
        /// </summary>
        public Cursor CurrentCursor
        {
            get { return Cursor.Current; }
            set { Cursor.Current = value; }
        }
        /// <summary>
        /// Undoes SetFinishTab: re-enables the card tabs, Exit and Finish, returns the wizard to
        /// its first page and refreshes the readers.
        /// </summary>
        public void RefreshView()
        {
            EnableSingleRICardTabs(true);
            buttonExit.Enabled = true;
            buttonFinish.Enabled = true;

            this.MediaInitializeWizard.SelectedTab = this.InitializeMedia;
            UpdateMediaStatus();
        }

        /// <summary>
        /// ShowInformationMessage: The information message dialog.
        /// </summary>
        /// <param name="title">Title of the information message dialog.</param>
        /// <param name="message">Information message which will be displayed with the dialog.</param>
        public void ShowInformationMessage(string title, string message)
        {
            MessageDialog.ShowDialog(this, message, title, MessageDialogButtons.OK, MessageDialogIcon.Asterisk, true);
        }

        public void EnableFinishButton(bool enabled)
        {
            buttonFinish.Enabled = enabled;
        }

        /// <summary>
        /// Returns whatever the retry dialog reports. This form does not interpret the result.
        /// </summary>
        public InitializationRetryDialogResult ShowRetryDialog()
        {
            return InitializeMediaRetry.DisplayDialog(this);
        }

        /// <summary>
        /// Disables the card tabs and Exit, leaving the Finish page as the way to continue.
        /// </summary>
        public void SetFinishTab()
        {
            EnableSingleRICardTabs(false);
            buttonExit.Enabled = false;

            this.MediaInitializeWizard.SelectedTab = this.Finish;
        }

        /// <summary>
        /// ShowErrorMessage: The error message dialog.
        /// </summary>
        /// <param name="title">Title of the error message dialog.</param>
        /// <param name="message">Error message which will be displayed with the dialog.</param>
        public void ShowErrorMessage(string title, string message)
        {
            MessageDialog.ShowDialog(this, message, title, MessageDialogButtons.OK, MessageDialogIcon.Error, true); 
        }

        /// <summary>
        /// Displays the Warning Message with Yes No options
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        public bool ShowWarningYesNo(string title,string message)
        {
            // Only an explicit No returns false. Any other result, such as Yes, counts as true.
            DialogResult result = MessageDialog.ShowDialog(this, message, title, MessageDialogButtons.YesNo, MessageDialogIcon.Warning, true);
            if (result == DialogResult.No)
                return false;
                                
            return true;
        }

        public void EnableInitializeButton(bool enabled)
        {
            this.buttonInitialize.Enabled = enabled;
        }

        /// <summary>
        /// InitializeInfoText and its colour properties target labelInitializeHeader.
        /// </summary>
        public string InitializeInfoText
        {
            get { return this.labelInitializeHeader.Text; }
            set { this.labelInitializeHeader.Text = value; }
        }
        public System.Drawing.Color InitializeInfoForeColor
        {
            get { return this.labelInitializeHeader.ForeColor; }
            set { this.labelInitializeHeader.ForeColor = value; }
        }
        public System.Drawing.Color InitializeInfoBackColor
        {
            get { return this.labelInitializeHeader.BackColor; }
            set { this.labelInitializeHeader.BackColor = value; }
        }
        /// <summary>
        /// Hides or shows the form-level info label.
        /// </summary>
        public bool InfoTextVisible
        {
            get { return labelInfo.Visible; }
            set { labelInfo.Visible = value; }
        }

        /// <summary>
        /// EnableSingleRICardTabs always sets the same panel back to enabled, so calling it after
        /// EnableView(false) re-enables the whole view.
        /// </summary>
        public void EnableView(Boolean enabled)
        {
            paneltabControl.Enabled = enabled;
        }

        /// <summary>
        /// The Initialize tab is not touched, so it stays usable when the other tabs are disabled.
        /// </summary>
        public void EnableSingleRICardTabs(Boolean enable)
        {
            this.paneltabControl.Enabled = true;
            this.tabPageAssignCard.Enabled = enable;
            this.tabPageDownloadCard.Enabled = enable;
            this.tabPageEraseCard.Enabled = enable;
            this.tabPagePreviewCard.Enabled = enable;
            this.tabPageWriteMessages.Enabled = enable;

            this.buttonDownload.Enabled = enable;
            this.chkBoxEraseCard.Enabled = enable;

            this.tabPageWritePrescription.Enabled = enable;
            // The return-to-same-patient checkbox is hidden on every call, whatever the value of
            // enable.
            this.chkBoxReturnToSamePatient.Visible = false;
        }

        /// <summary>
        /// The report viewer opens with this form's size and location. The using block disposes it
        /// when the viewer closes.
        /// </summary>
        public void ShowReportDialog(SectionReport report, TherapyReportType reportType)
        {
            string defaultFileName = GetDefaultFileName(reportType);
            using (ReportDisplayView displayView = new ReportDisplayView(report, defaultFileName))
            {
                EditViewLayer.ShowDialog(displayView, this.FindForm().Size, this.FindForm().Location);
            }
        }

        /// <summary>
        /// Returns the chosen path, or an empty string if the dialog was not confirmed with OK. The
        /// proposed file name comes from GetDefaultFileName.
        /// </summary>
        public string ShowFileSaveDialog(TherapyReportType reportType)
        {
            String selectedFileName = String.Empty;

            string defaultFileName = GetDefaultFileName(reportType);

            this.saveReport.FileName = defaultFileName;
            DialogResult dialogResult = EditViewLayer.ShowDialog(this.saveReport, this.FindForm().Size, this.FindForm().Location);
            if (dialogResult == DialogResult.OK)
            {
                Cursor currentCursor = Cursor.Current;

                Cursor.Current = Cursors.WaitCursor;

                selectedFileName = this.saveReport.FileName;
                
                //Restore cursor
                Cursor.Current = currentCursor;
            }

            // The dialog is disposed after every call, whether or not a file was chosen.
            this.saveReport.Dispose();

            return selectedFileName;
        }

        /// <summary>
        /// ShowWarningMessage: The warning message dialog.
        /// </summary>
        /// <param name="title">Title of the warning message dialog.</param>
        /// <param name="message">Warning message which will be displayed with the dialog.</param>
        public void ShowWarningMessage(string title, string message)
        {
            MessageDialog.ShowDialog(this, message, title, MessageDialogButtons.OK, MessageDialogIcon.Warning, true); 
        }
                
        /// <summary>
        /// Tells other listeners that this patient's data changed. The GUID can be Guid.Empty when
        /// no patient is in context.
        /// </summary>
        public void RefreshPatientDetail()
        {
            DisplayPatientEventArgs displayPatientEventArgs = new DisplayPatientEventArgs(PatientGUID);

            EventManager.RaisePatientCallOutDataChanged(this, displayPatientEventArgs);
        }

        /// <summary>
        /// The Download, Assign and Erase info properties read and write the message area of their
        /// own PatientInfo panel, bypassing SetPatientInfoText.
        /// </summary>
        public string DownloadInfoText
        {
            get { return this.patientInfoDownload.InfoText; }
            set { this.patientInfoDownload.InfoText = value; }
        }
        public System.Drawing.Color DownloadInfoForeColor
        {
            get { return this.patientInfoDownload.InfoForeColor; }
            set { this.patientInfoDownload.InfoForeColor = value; }
        }
        public System.Drawing.Color DownloadInfoBackColor
        {
            get { return this.patientInfoDownload.InfoBackColor; }
            set { this.patientInfoDownload.InfoBackColor = value; }
        }

        public string AssignPatientInfoText
        {
            get { return this.patientInfoAssign.InfoText; }
            set { this.patientInfoAssign.InfoText = value; }
        }
        public System.Drawing.Color AssignPatientInfoForeColor
        {
            get { return this.patientInfoAssign.InfoForeColor; }
            set { this.patientInfoAssign.InfoForeColor = value; }
        }
        public System.Drawing.Color AssignPatientInfoBackColor
        {
            get { return this.patientInfoAssign.InfoBackColor; }
            set { this.patientInfoAssign.InfoBackColor = value; }
        }

        public bool EraseCardAfterDownloadChecked
        {
            get { return this.chkBoxEraseCard.Checked; }
        }

        public bool ReturnCardToSamePatientChecked
        {
            get { return this.chkBoxReturnToSamePatient.Checked; }
        }

        /// <summary>
        /// Returns _downloadAction, which starts as None.
        /// </summary>
        public DownloadAction DownloadAction
        {
            get { return _downloadAction; }
        }
        
        /// <summary>
        /// A plain flag that the presenter reads and writes. The form itself never touches it.
        /// </summary>
        public bool DownloadFinished { get; set; }

        public bool DownloadSuccessful
        {
            get { return this._downloadSuccessful; }
            set { this._downloadSuccessful = value; }
        }

        /// <summary>
        /// Stored in _downloadUnderMediaControllerProcess. The form only holds the value.
        /// </summary>
        public bool MediaControllerProcessing
        {
            get { return this._downloadUnderMediaControllerProcess; }
            set { this._downloadUnderMediaControllerProcess = value; }
        }

        public void EnableExitButton(bool enabled)
        {
            buttonExit.Enabled = enabled;
        }

        public string EraseMediaInfoText
        {
            get { return this.patientInfoErase.InfoText; }
            set { this.patientInfoErase.InfoText = value; }
        }

        public System.Drawing.Color EraseMediaInfoForeColor
        {
            get { return this.patientInfoErase.InfoForeColor; }
            set { this.patientInfoErase.InfoForeColor = value; }
        }

        public System.Drawing.Color EraseMediaInfoBackColor
        {
            get { return this.patientInfoErase.InfoBackColor; }
            set { this.patientInfoErase.InfoBackColor = value; }
        }

        /// <summary>
        /// Set by SetTabs when no download tab is requested, and by the tab-change handler. It
        /// keeps its last value when an unknown tab key is selected.
        /// </summary>
        public DataCardUtilTabs CurrentSelectedTab
        {
            get;
            set;
        }

            #endregion

        /// <summary>
        /// This method will clear the reader list on media view.
        /// </summary>
        public void ClearUninitializedReaderList()
        {
            // Initialize is disabled because the list no longer has a row to initialize.
            // SelectedMediaID keeps its previous value.
            _readers.Clear();
            this.gridAvailableReaders.DataBind();

            buttonInitialize.Enabled = false;
        }

        /// <summary>
        /// This method will be used to populate a list of all the available readers.
        /// </summary>
        public void AddReader(int mediaID, string mediaName)
        {
            // Each call rebinds the grid immediately. Duplicate IDs are not checked.
            _readers.Add(new GenericListItem(mediaID, mediaName));
            this.gridAvailableReaders.DataBind();
        }

        private string GetDefaultFileName(TherapyReportType reportType)
        {
            // Report types outside Detailed, Summary and Trend fall to the default case and get
            // the UnknownReport prefix.
            string defaultFileName = string.Empty;
            string assessmentID = PatientName;

            // The file name is built from the name without the characters a file name can't hold,
            // for example "<DetailedReport> Smith.pdf".
            assessmentID = ViewUtilities.RemoveSpecialCharacters(assessmentID);
            
            // Every branch has the form resource prefix, a space, the cleaned name and ".pdf". For
            // example, a Trend report gives the TrendReport text followed by the cleaned name.
            switch (reportType)
            {
                case TherapyReportType.Detailed:
                    defaultFileName = Resources.DetailedReport + " " + assessmentID + ".pdf";
                    break;

                case TherapyReportType.Summary:
                    defaultFileName = Resources.SummaryReport + " " + assessmentID + ".pdf";
                    break;

                case TherapyReportType.Trend:
                    defaultFileName = Resources.TrendReport + " " + assessmentID + ".pdf";
                    break;

                default:
                    defaultFileName = Resources.UnknownReport + " " + assessmentID + ".pdf";
                    break;
            }
            return defaultFileName;
        }

        #region -- Set PatientInfo Display and Data Source Methods --

        /// <summary>
        /// Shows only the DataValue column, 760 wide, without headers, with cells disabled so the
        /// text cannot be edited. It marks the column as sorted ascending.
        /// </summary>
        private void SetupGridColumns()
        {
            this.gridAvailableReaders.DisplayLayout.Bands[0].ColHeadersVisible = false;
            this.gridAvailableReaders.DisplayLayout.Bands[0].Columns["DataID"].Hidden = true;
            this.gridAvailableReaders.DisplayLayout.Bands[0].Columns["DataValue"].Width = 760;
            this.gridAvailableReaders.DisplayLayout.Bands[0].Columns["DataValue"].CellActivation = Activation.Disabled;
            this.gridAvailableReaders.DisplayLayout.Bands[0].Columns["SortOrder"].Hidden = true;
            this.gridAvailableReaders.DisplayLayout.Bands[0].Columns["DataValue"].SortIndicator = SortIndicator.Ascending;
        }

        /// <summary>
        /// The headers are shown only when both arguments are non-null. For example, (panel, card,
        /// null) fills the card half, clears the patient half and hides the headers.
        /// </summary>
        public void SetDataCardInformation(PatientInfo dataCard, DataCardPatientInfo cardInfo, DataCardPatientInfo patientInfo)
        {
            bool patientInfoAvailable = (cardInfo != null && patientInfo != null);

            SetDataDisplayHeaders(dataCard, patientInfoAvailable);
            SetCardDataDisplay(dataCard, cardInfo);
            SetPatientDataDisplay(dataCard, patientInfo);
        }

        /// <summary>
        /// Copies the card patient's name, ID and device serial, or blanks all three when info is
        /// null.
        /// </summary>
        private void SetCardDataDisplay(PatientInfo dataCard, DataCardPatientInfo info)
        {
            if (info != null)
            {
                dataCard.CardPatientName = info.CardPatientName;
                dataCard.CardPatientID = info.CardPatientID;
                dataCard.CardPatientDeviceSerial = info.CardPatientDeviceSerial;
            }
            else
            {
                dataCard.CardPatientName = String.Empty;
                dataCard.CardPatientID = String.Empty;
                dataCard.CardPatientDeviceSerial = String.Empty;
            }
        }

        private void SetPatientDataDisplay(PatientInfo dataCard, DataCardPatientInfo info)
        {
            // populate PatientRecord from current patient, clear it if info is null
            if (info != null)
            {
                dataCard.PatientRecordName = info.CurrentPatientName;
                dataCard.PatientRecordID = info.CurrentPatientID;
                dataCard.PatientRecordDeviceSerial = info.CurrentPatientDeviceSerial;
            }
            else
            {
                dataCard.PatientRecordName = String.Empty;
                dataCard.PatientRecordID = String.Empty;
                dataCard.PatientRecordDeviceSerial = String.Empty;
            }
        }

        /// <summary>
        /// The card and patient-record headers are always shown or hidden together.
        /// </summary>
        private void SetDataDisplayHeaders(PatientInfo dataCard, bool visible)
        {
            dataCard.LabelCardVisible = visible;
            dataCard.LabelPatientRecordVisible = visible;
        }

        /// <summary>
        /// Chooses the colour pair that SetPatientInfoText applies to a panel's message.
        /// </summary>
        private enum PatientInfoTextMessageType
        {
            /// <summary>
            /// There's no text to display
            /// </summary>
            Empty = 0,
            /// <summary>
            /// The data in the Card patient area matches the data in the viewed patient's record
            /// </summary>
            Success = 1,
            /// <summary>
            /// The data in the Card patient area does not match the data in the viewed patient's record
            /// </summary>
            Error = 2,
            /// <summary>
            /// There is information to display, but there is no match or mismatch
            /// </summary>
            Info = 3
        }

        /// <summary>
        /// The message is assigned before the switch, but Empty then overwrites it. For example,
        /// ("x", Empty) leaves empty text on transparent colours.
        /// </summary>
        private void SetPatientInfoText(PatientInfo dataCard, string message, PatientInfoTextMessageType messageType)
        {
            dataCard.InfoText = message;
            switch (messageType)
            {
                case PatientInfoTextMessageType.Empty:
                    dataCard.InfoText = String.Empty;
                    dataCard.InfoForeColor = EncoreBasicColor.TransparentColor;
                    dataCard.InfoBackColor = EncoreBasicColor.TransparentColor;
                    break;

                case PatientInfoTextMessageType.Success:
                    dataCard.InfoForeColor = EncoreBasicColor.SuccessForeColor;
                    dataCard.InfoBackColor = EncoreBasicColor.SuccessBackColor;
                    break;

                case PatientInfoTextMessageType.Error:
                    dataCard.InfoForeColor = EncoreBasicColor.ErrorForeColor;
                    dataCard.InfoBackColor = EncoreBasicColor.ErrorBackColor;
                    break;

                case PatientInfoTextMessageType.Info:
                    // Info uses the info text colour on a transparent background, so only Success
                    // and Error fill the background.
                    dataCard.InfoForeColor = EncoreBasicColor.InfoText;
                    dataCard.InfoBackColor = EncoreBasicColor.TransparentColor;
                    break;

                default:
                    dataCard.InfoForeColor = EncoreBasicColor.TransparentColor;
                    dataCard.InfoBackColor = EncoreBasicColor.TransparentColor;
                    break;
            }
        }

        #endregion

        private void buttonWriteMessages_Click(object sender, EventArgs e)
        {
            _dataCardUtilsPresenter.WriteMessages();
        }        

        /// <summary>
        /// Set initial state of form (based on requested tabs within form)
        /// </summary>
        /// <param name="tabsToDisplay">List of tabs that should be displayed/selected</param>
        private void SetTabs(DataCardUtilTabs[] tabsToDisplay)
        {
            // Two passes over the array: a DownloadCard entry is selected whatever its position,
            // otherwise the first entry is selected. A null array throws when the first foreach
            // starts.
            Boolean downloadTabSelected = false;

            // Every listed tab is made visible. Duplicates are harmless, and unlisted tabs keep
            // the hidden state given in InitializeComponent.
            foreach (DataCardUtilTabs currentTab in tabsToDisplay)
            {
                switch (currentTab)
                {
                    case DataCardUtilTabs.DownloadCard:
                        downloadTabSelected = true;
                        tabPageDownloadCard.Tab.Visible = true;
                        break;
                    case DataCardUtilTabs.EraseCard:
                        this.tabPageEraseCard.Tab.Visible = true;
                        break;
                    case DataCardUtilTabs.Initialize:
                        this.tabPageInitialize.Tab.Visible = true;
                        break;
                    case DataCardUtilTabs.AssignCard:
                        this.tabPageAssignCard.Tab.Visible = true;
                        break;
                    case DataCardUtilTabs.WritePrescription:
                        this.tabPageWritePrescription.Tab.Visible = true;
                        break;
                    case DataCardUtilTabs.PreviewCard:
                        this.tabPagePreviewCard.Tab.Visible = true;
                        break;
                    case DataCardUtilTabs.WriteMessages:
                        this.tabPageWriteMessages.Tab.Visible = true;
                        break;
                }
            }

            // Make select Download tab to be default open tab on Data Card Utility view
            if (downloadTabSelected)
                this.tabMain.SelectedTab = this.tabPageDownloadCard.Tab;
            else
            {
                // With no tabs requested, the whole tab control is hidden.
                if (tabsToDisplay.Length == 0)
                    tabMain.Visible = false;
                else
                {
                    // The break after the switch ends the loop after the first element. For
                    // example, {EraseCard, AssignCard} selects EraseCard.
                    foreach (DataCardUtilTabs currentTab in tabsToDisplay)
                    {
                        // set that tab to selected
                        switch (currentTab)
                        {
                            case DataCardUtilTabs.DownloadCard:
                                this.tabMain.SelectedTab = this.tabPageDownloadCard.Tab;
                                CurrentSelectedTab = DataCardUtilTabs.DownloadCard;
                                break;
                            case DataCardUtilTabs.EraseCard:
                                this.tabMain.SelectedTab = this.tabPageEraseCard.Tab;
                                CurrentSelectedTab = DataCardUtilTabs.EraseCard;
                                break;
                            case DataCardUtilTabs.Initialize:
                                this.tabMain.SelectedTab = this.tabPageInitialize.Tab;
                                CurrentSelectedTab = DataCardUtilTabs.Initialize;
                                break;
                            case DataCardUtilTabs.AssignCard:
                                this.tabMain.SelectedTab = this.tabPageAssignCard.Tab;
                                CurrentSelectedTab = DataCardUtilTabs.AssignCard;
                                break;
                            case DataCardUtilTabs.WritePrescription:
                                this.tabMain.SelectedTab = this.tabPageWritePrescription.Tab;
                                CurrentSelectedTab = DataCardUtilTabs.WritePrescription;
                                break;
                            case DataCardUtilTabs.PreviewCard:
                                this.tabMain.SelectedTab = this.tabPagePreviewCard.Tab;
                                CurrentSelectedTab = DataCardUtilTabs.PreviewCard;
                                break;
                            case DataCardUtilTabs.WriteMessages:
                                this.tabMain.SelectedTab = this.tabPageWriteMessages.Tab;
                                CurrentSelectedTab = DataCardUtilTabs.WriteMessages;
                                break;
                        }

                        // exit out of loop after first tab is displayed
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows a wait cursor while the presenter refreshes the reader list, then restores the
        /// previous cursor.
        /// </summary>
        private void UpdateMediaStatus()
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Populate list of available readers
            _dataCardUtilsPresenter.UpdateReadersList();

            //Restore cursor
            Cursor.Current = currentCursor;
        }

        private void DataCardUtilsView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
#pragma warning disable 0618 // Suppresses "ActiveTab is obsolete" warning.

            // The cases match the tab keys set in InitializeComponent. The prescription and
            // messages tabs fall to the default case, which opens the help file without a topic.
            switch (this.tabMain.ActiveTab.Key)
            {
                case "tpInitMedia":
                    Help.ShowHelp(this, EncoreBasicResources.GetStringResource("HelpFile"), "Data_Card_Utilities.htm#Initialize1");
                    break;

                case "tpAssignKey":
                    Help.ShowHelp(this, EncoreBasicResources.GetStringResource("HelpFile"), "Data_Card_Utilities.htm#Assign_Card1");
                    break;

                case "tpPreviewCard":
                    Help.ShowHelp(this, EncoreBasicResources.GetStringResource("HelpFile"), "Data_Card_Utilities.htm#Preview");
                    break;

                case "tpDownloadCard":
                    Help.ShowHelp(this, EncoreBasicResources.GetStringResource("HelpFile"), "Data_Card_Utilities.htm#Downloading_Device_Data");
                    break;

                case "tpEraseCard":
                    Help.ShowHelp(this, EncoreBasicResources.GetStringResource("HelpFile"), "Data_Card_Utilities.htm#Erase");
                    break;

                default:
                    Help.ShowHelp(this, EncoreBasicResources.GetStringResource("HelpFile"));
                    break;
            }

#pragma warning restore 0618
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.Label labelInfo;
        private Infragistics.Win.Misc.UltraButton buttonExit;
        private System.Windows.Forms.Panel panelFooterDivider;
        private System.Windows.Forms.Panel paneltabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageInitialize;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageAssignCard;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPagePreviewCard;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageDownloadCard;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageEraseCard;
        private System.Windows.Forms.Panel panelInitializeMedia;
        private System.Windows.Forms.Panel panelAssignCard;
        private System.Windows.Forms.Panel panelPreviewCard;
        private System.Windows.Forms.Panel panelDownloadCard;
        private System.Windows.Forms.Panel panelEraseCard;
        private Obtedex.EncoreBasic.InfrastructureView.PatientInfo patientInfoDownload;
        private System.Windows.Forms.CheckBox chkBoxEraseCard;
        private System.Windows.Forms.CheckBox chkBoxReturnToSamePatient;
        private Infragistics.Win.Misc.UltraButton buttonDownload;
        private System.Windows.Forms.SaveFileDialog saveReport;
        private Obtedex.EncoreBasic.InfrastructureView.PatientInfo patientInfoPreview;
        private Infragistics.Win.Misc.UltraButton buttonAssign;
        private Obtedex.EncoreBasic.InfrastructureView.PatientInfo patientInfoAssign;
        private System.Windows.Forms.Label labelAssignWarning;
        private System.Windows.Forms.Label labelAssignWarning2;
        private Infragistics.Win.Misc.UltraButton buttonErase;
        private System.Windows.Forms.Label labelEraseWarning2;
        private System.Windows.Forms.Label labelEraseWarning1;
        private Obtedex.EncoreBasic.InfrastructureView.PatientInfo patientInfoErase;
        private Obtedex.EncoreBasic.InfrastructureView.TabWizard MediaInitializeWizard;
        private System.Windows.Forms.TabPage InitializeMedia;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAvailableReaders;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.TabPage Finish;
        private System.Windows.Forms.Label labelWarningMessage;
        private System.Windows.Forms.Label labelInitializeHeader;
        private Infragistics.Win.Misc.UltraButton buttonInitialize;
        private Infragistics.Win.Misc.UltraButton buttonFinish;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageWritePrescription;
        private System.Windows.Forms.Panel panelWritePrescription;
        private System.Windows.Forms.CheckBox chkBoxErasePrescription;
        private Infragistics.Win.Misc.UltraButton buttonWritePrescription;
        private System.Windows.Forms.Label labelWritePrescriptionInfo;
        private System.Windows.Forms.Label labelSuccessMessage;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageWriteMessages;
        private System.Windows.Forms.Panel panelWriteMessage;
        private System.Windows.Forms.Label labelWriteMessageInfo;
        private System.Windows.Forms.CheckBox chkBoxEraseMessages;
        private Infragistics.Win.Misc.UltraButton buttonWriteMessages;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose, then lets the base
            // Form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, applies resource-based text and layout, and wires the click,
        /// row-activate, tab-change, Load and HelpRequested handlers. All seven tabs start hidden
        /// until SetTabs shows the requested ones. Their keys (tpInitMedia, tpAssignKey and so on)
        /// are what the tab-change and help handlers compare against. The "xx" and "[lblInfo]"
        /// texts in the PatientInfo panels are only initial values, which the Update*Information
        /// methods overwrite. The erase-prescription and erase-messages checkboxes start checked.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataCardUtilsView));
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.tabPageInitialize = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelInitializeMedia = new System.Windows.Forms.Panel();
            this.tabPageAssignCard = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelAssignCard = new System.Windows.Forms.Panel();
            this.labelAssignWarning2 = new System.Windows.Forms.Label();
            this.labelAssignWarning = new System.Windows.Forms.Label();
            this.buttonAssign = new Infragistics.Win.Misc.UltraButton();
            this.tabPagePreviewCard = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelPreviewCard = new System.Windows.Forms.Panel();
            this.tabPageDownloadCard = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelDownloadCard = new System.Windows.Forms.Panel();
            this.buttonDownload = new Infragistics.Win.Misc.UltraButton();
            this.chkBoxReturnToSamePatient = new System.Windows.Forms.CheckBox();
            this.chkBoxEraseCard = new System.Windows.Forms.CheckBox();
            this.tabPageEraseCard = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelEraseCard = new System.Windows.Forms.Panel();
            this.buttonErase = new Infragistics.Win.Misc.UltraButton();
            this.labelEraseWarning2 = new System.Windows.Forms.Label();
            this.labelEraseWarning1 = new System.Windows.Forms.Label();
            this.tabPageWritePrescription = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelWritePrescription = new System.Windows.Forms.Panel();
            this.labelWritePrescriptionInfo = new System.Windows.Forms.Label();
            this.chkBoxErasePrescription = new System.Windows.Forms.CheckBox();
            this.buttonWritePrescription = new Infragistics.Win.Misc.UltraButton();
            this.tabPageWriteMessages = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelWriteMessage = new System.Windows.Forms.Panel();
            this.labelWriteMessageInfo = new System.Windows.Forms.Label();
            this.chkBoxEraseMessages = new System.Windows.Forms.CheckBox();
            this.buttonWriteMessages = new Infragistics.Win.Misc.UltraButton();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.buttonExit = new Infragistics.Win.Misc.UltraButton();
            this.panelFooterDivider = new System.Windows.Forms.Panel();
            this.paneltabControl = new System.Windows.Forms.Panel();
            this.tabMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.saveReport = new System.Windows.Forms.SaveFileDialog();
            this.MediaInitializeWizard = new Obtedex.EncoreBasic.InfrastructureView.TabWizard();
            this.InitializeMedia = new System.Windows.Forms.TabPage();
            this.buttonInitialize = new Infragistics.Win.Misc.UltraButton();
            this.labelInitializeHeader = new System.Windows.Forms.Label();
            this.gridAvailableReaders = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.labelHeader = new System.Windows.Forms.Label();
            this.Finish = new System.Windows.Forms.TabPage();
            this.labelSuccessMessage = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonFinish = new Infragistics.Win.Misc.UltraButton();
            this.labelWarningMessage = new System.Windows.Forms.Label();
            this.patientInfoAssign = new Obtedex.EncoreBasic.InfrastructureView.PatientInfo();
            this.patientInfoPreview = new Obtedex.EncoreBasic.InfrastructureView.PatientInfo();
            this.patientInfoDownload = new Obtedex.EncoreBasic.InfrastructureView.PatientInfo();
            this.patientInfoErase = new Obtedex.EncoreBasic.InfrastructureView.PatientInfo();
            this.tabPageInitialize.SuspendLayout();
            this.panelInitializeMedia.SuspendLayout();
            this.tabPageAssignCard.SuspendLayout();
            this.panelAssignCard.SuspendLayout();
            this.tabPagePreviewCard.SuspendLayout();
            this.panelPreviewCard.SuspendLayout();
            this.tabPageDownloadCard.SuspendLayout();
            this.panelDownloadCard.SuspendLayout();
            this.tabPageEraseCard.SuspendLayout();
            this.panelEraseCard.SuspendLayout();
            this.tabPageWritePrescription.SuspendLayout();
            this.panelWritePrescription.SuspendLayout();
            this.tabPageWriteMessages.SuspendLayout();
            this.panelWriteMessage.SuspendLayout();
            this.paneltabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.MediaInitializeWizard.SuspendLayout();
            this.InitializeMedia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvailableReaders)).BeginInit();
            this.Finish.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageInitialize
            // 
            this.tabPageInitialize.Controls.Add(this.panelInitializeMedia);
            resources.ApplyResources(this.tabPageInitialize, "tabPageInitialize");
            this.tabPageInitialize.Name = "tabPageInitialize";
            // 
            // panelInitializeMedia
            // 
            this.panelInitializeMedia.BackColor = System.Drawing.Color.White;
            this.panelInitializeMedia.Controls.Add(this.MediaInitializeWizard);
            resources.ApplyResources(this.panelInitializeMedia, "panelInitializeMedia");
            this.panelInitializeMedia.Name = "panelInitializeMedia";
            // 
            // tabPageAssignCard
            // 
            this.tabPageAssignCard.Controls.Add(this.panelAssignCard);
            resources.ApplyResources(this.tabPageAssignCard, "tabPageAssignCard");
            this.tabPageAssignCard.Name = "tabPageAssignCard";
            // 
            // panelAssignCard
            // 
            this.panelAssignCard.BackColor = System.Drawing.Color.White;
            this.panelAssignCard.Controls.Add(this.labelAssignWarning2);
            this.panelAssignCard.Controls.Add(this.labelAssignWarning);
            this.panelAssignCard.Controls.Add(this.buttonAssign);
            this.panelAssignCard.Controls.Add(this.patientInfoAssign);
            resources.ApplyResources(this.panelAssignCard, "panelAssignCard");
            this.panelAssignCard.Name = "panelAssignCard";
            // 
            // labelAssignWarning2
            // 
            this.labelAssignWarning2.AutoEllipsis = true;
            resources.ApplyResources(this.labelAssignWarning2, "labelAssignWarning2");
            this.labelAssignWarning2.ForeColor = System.Drawing.Color.Red;
            this.labelAssignWarning2.Name = "labelAssignWarning2";
            // 
            // labelAssignWarning
            // 
            this.labelAssignWarning.AutoEllipsis = true;
            resources.ApplyResources(this.labelAssignWarning, "labelAssignWarning");
            this.labelAssignWarning.ForeColor = System.Drawing.Color.Red;
            this.labelAssignWarning.Name = "labelAssignWarning";
            // 
            // buttonAssign
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance7.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "FontData|";
            this.buttonAssign.Appearance = appearance7;
            this.buttonAssign.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            resources.ApplyResources(this.buttonAssign, "buttonAssign");
            this.buttonAssign.Name = "buttonAssign";
            this.buttonAssign.StyleLibraryName = "EP2StyleLibA";
            this.buttonAssign.StyleSetName = "EP2_UltraButton_Action";
            this.buttonAssign.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonAssign.Click += new System.EventHandler(this.buttonAssign_Click);
            // 
            // tabPagePreviewCard
            // 
            this.tabPagePreviewCard.Controls.Add(this.panelPreviewCard);
            resources.ApplyResources(this.tabPagePreviewCard, "tabPagePreviewCard");
            this.tabPagePreviewCard.Name = "tabPagePreviewCard";
            // 
            // panelPreviewCard
            // 
            this.panelPreviewCard.BackColor = System.Drawing.Color.White;
            this.panelPreviewCard.Controls.Add(this.patientInfoPreview);
            resources.ApplyResources(this.panelPreviewCard, "panelPreviewCard");
            this.panelPreviewCard.Name = "panelPreviewCard";
            // 
            // tabPageDownloadCard
            // 
            this.tabPageDownloadCard.Controls.Add(this.panelDownloadCard);
            resources.ApplyResources(this.tabPageDownloadCard, "tabPageDownloadCard");
            this.tabPageDownloadCard.Name = "tabPageDownloadCard";
            // 
            // panelDownloadCard
            // 
            this.panelDownloadCard.BackColor = System.Drawing.Color.White;
            this.panelDownloadCard.Controls.Add(this.buttonDownload);
            this.panelDownloadCard.Controls.Add(this.chkBoxEraseCard);
            this.panelDownloadCard.Controls.Add(this.patientInfoDownload);
            resources.ApplyResources(this.panelDownloadCard, "panelDownloadCard");
            this.panelDownloadCard.Name = "panelDownloadCard";
            // 
            // buttonDownload
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance5.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            this.buttonDownload.Appearance = appearance5;
            this.buttonDownload.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            resources.ApplyResources(this.buttonDownload, "buttonDownload");
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.StyleLibraryName = "EP2StyleLibA";
            this.buttonDownload.StyleSetName = "EP2_UltraButton_Action";
            this.buttonDownload.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            // 
            // chkBoxEraseCard
            // 
            resources.ApplyResources(this.chkBoxEraseCard, "chkBoxEraseCard");
            this.chkBoxEraseCard.Name = "chkBoxEraseCard";
            this.chkBoxEraseCard.UseVisualStyleBackColor = true;
            // 
            // tabPageEraseCard
            // 
            this.tabPageEraseCard.Controls.Add(this.panelEraseCard);
            resources.ApplyResources(this.tabPageEraseCard, "tabPageEraseCard");
            this.tabPageEraseCard.Name = "tabPageEraseCard";
            // 
            // panelEraseCard
            // 
            this.panelEraseCard.BackColor = System.Drawing.Color.White;
            this.panelEraseCard.Controls.Add(this.buttonErase);
            this.panelEraseCard.Controls.Add(this.labelEraseWarning2);
            this.panelEraseCard.Controls.Add(this.labelEraseWarning1);
            this.panelEraseCard.Controls.Add(this.patientInfoErase);
            resources.ApplyResources(this.panelEraseCard, "panelEraseCard");
            this.panelEraseCard.Name = "panelEraseCard";
            // 
            // buttonErase
            // 
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance11.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            this.buttonErase.Appearance = appearance11;
            this.buttonErase.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            resources.ApplyResources(this.buttonErase, "buttonErase");
            this.buttonErase.Name = "buttonErase";
            this.buttonErase.StyleLibraryName = "EP2StyleLibA";
            this.buttonErase.StyleSetName = "EP2_UltraButton_Action";
            this.buttonErase.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonErase.Click += new System.EventHandler(this.buttonErase_Click);
            // 
            // labelEraseWarning2
            // 
            this.labelEraseWarning2.AutoEllipsis = true;
            resources.ApplyResources(this.labelEraseWarning2, "labelEraseWarning2");
            this.labelEraseWarning2.ForeColor = System.Drawing.Color.Red;
            this.labelEraseWarning2.Name = "labelEraseWarning2";
            // 
            // labelEraseWarning1
            // 
            this.labelEraseWarning1.AutoEllipsis = true;
            resources.ApplyResources(this.labelEraseWarning1, "labelEraseWarning1");
            this.labelEraseWarning1.ForeColor = System.Drawing.Color.Red;
            this.labelEraseWarning1.Name = "labelEraseWarning1";
            // 
            // tabPageWritePrescription
            // 
            this.tabPageWritePrescription.Controls.Add(this.panelWritePrescription);
            resources.ApplyResources(this.tabPageWritePrescription, "tabPageWritePrescription");
            this.tabPageWritePrescription.Name = "tabPageWritePrescription";
            // 
            // panelWritePrescription
            // 
            this.panelWritePrescription.BackColor = System.Drawing.Color.White;
            this.panelWritePrescription.Controls.Add(this.labelWritePrescriptionInfo);
            this.panelWritePrescription.Controls.Add(this.chkBoxErasePrescription);
            this.panelWritePrescription.Controls.Add(this.buttonWritePrescription);
            resources.ApplyResources(this.panelWritePrescription, "panelWritePrescription");
            this.panelWritePrescription.Name = "panelWritePrescription";
            // 
            // labelWritePrescriptionInfo
            // 
            this.labelWritePrescriptionInfo.AutoEllipsis = true;
            resources.ApplyResources(this.labelWritePrescriptionInfo, "labelWritePrescriptionInfo");
            this.labelWritePrescriptionInfo.Name = "labelWritePrescriptionInfo";
            // 
            // chkBoxErasePrescription
            // 
            resources.ApplyResources(this.chkBoxErasePrescription, "chkBoxErasePrescription");
            this.chkBoxErasePrescription.Checked = true;
            this.chkBoxErasePrescription.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxErasePrescription.Name = "chkBoxErasePrescription";
            this.chkBoxErasePrescription.UseVisualStyleBackColor = true;
            // 
            // buttonWritePrescription
            // 
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance12.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            this.buttonWritePrescription.Appearance = appearance12;
            this.buttonWritePrescription.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            resources.ApplyResources(this.buttonWritePrescription, "buttonWritePrescription");
            this.buttonWritePrescription.Name = "buttonWritePrescription";
            this.buttonWritePrescription.StyleLibraryName = "EP2StyleLibA";
            this.buttonWritePrescription.StyleSetName = "EP2_UltraButton_Action";
            this.buttonWritePrescription.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonWritePrescription.Click += new System.EventHandler(this.buttonWritePrescription_Click);
            // 
            // tabPageWriteMessages
            // 
            this.tabPageWriteMessages.Controls.Add(this.panelWriteMessage);
            resources.ApplyResources(this.tabPageWriteMessages, "tabPageWriteMessages");
            this.tabPageWriteMessages.Name = "tabPageWriteMessages";
            // 
            // panelWriteMessage
            // 
            this.panelWriteMessage.BackColor = System.Drawing.Color.White;
            this.panelWriteMessage.Controls.Add(this.labelWriteMessageInfo);
            this.panelWriteMessage.Controls.Add(this.chkBoxEraseMessages);
            this.panelWriteMessage.Controls.Add(this.buttonWriteMessages);
            resources.ApplyResources(this.panelWriteMessage, "panelWriteMessage");
            this.panelWriteMessage.Name = "panelWriteMessage";
            // 
            // labelWriteMessageInfo
            // 
            this.labelWriteMessageInfo.AutoEllipsis = true;
            resources.ApplyResources(this.labelWriteMessageInfo, "labelWriteMessageInfo");
            this.labelWriteMessageInfo.Name = "labelWriteMessageInfo";
            // 
            // chkBoxEraseMessages
            // 
            resources.ApplyResources(this.chkBoxEraseMessages, "chkBoxEraseMessages");
            this.chkBoxEraseMessages.Checked = true;
            this.chkBoxEraseMessages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxEraseMessages.Name = "chkBoxEraseMessages";
            this.chkBoxEraseMessages.UseVisualStyleBackColor = true;
            // 
            // buttonWriteMessages
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this.buttonWriteMessages.Appearance = appearance4;
            this.buttonWriteMessages.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            resources.ApplyResources(this.buttonWriteMessages, "buttonWriteMessages");
            this.buttonWriteMessages.Name = "buttonWriteMessages";
            this.buttonWriteMessages.StyleLibraryName = "EP2StyleLibA";
            this.buttonWriteMessages.StyleSetName = "EP2_UltraButton_Action";
            this.buttonWriteMessages.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonWriteMessages.Click += new System.EventHandler(this.buttonWriteMessages_Click);
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(126)))), ((int)(((byte)(173)))));
            resources.ApplyResources(this.lblFormHeader, "lblFormHeader");
            this.lblFormHeader.ForeColor = System.Drawing.Color.White;
            this.lblFormHeader.Name = "lblFormHeader";
            // 
            // labelInfo
            // 
            this.labelInfo.AutoEllipsis = true;
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.Name = "labelInfo";
            // 
            // buttonExit
            // 
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance9.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.ForceApplyResources = "FontData|";
            this.buttonExit.Appearance = appearance9;
            this.buttonExit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.StyleLibraryName = "EP2StyleLibA";
            this.buttonExit.StyleSetName = "EP2_UltraButton_Action";
            this.buttonExit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // panelFooterDivider
            // 
            this.panelFooterDivider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            resources.ApplyResources(this.panelFooterDivider, "panelFooterDivider");
            this.panelFooterDivider.Name = "panelFooterDivider";
            // 
            // paneltabControl
            // 
            this.paneltabControl.Controls.Add(this.tabMain);
            resources.ApplyResources(this.paneltabControl, "paneltabControl");
            this.paneltabControl.Name = "paneltabControl";
            // 
            // tabMain
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(163)))), ((int)(((byte)(197)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(163)))), ((int)(((byte)(197)))));
            appearance3.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor2 = System.Drawing.Color.Transparent;
            appearance3.BorderColor3DBase = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.tabMain.Appearance = appearance3;
            this.tabMain.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tabMain.Controls.Add(this.tabPageInitialize);
            this.tabMain.Controls.Add(this.tabPageAssignCard);
            this.tabMain.Controls.Add(this.tabPagePreviewCard);
            this.tabMain.Controls.Add(this.tabPageDownloadCard);
            this.tabMain.Controls.Add(this.tabPageEraseCard);
            this.tabMain.Controls.Add(this.tabPageWritePrescription);
            this.tabMain.Controls.Add(this.tabPageWriteMessages);
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.InterTabSpacing = new Infragistics.Win.DefaultableInteger(10);
            this.tabMain.MinTabWidth = 100;
            this.tabMain.Name = "tabMain";
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor2 = System.Drawing.Color.Transparent;
            appearance2.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(83)))), ((int)(((byte)(149)))));
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.tabMain.SelectedTabAppearance = appearance2;
            this.tabMain.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tabMain.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(30);
            this.tabMain.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.PropertyPageSelected;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(104)))), ((int)(((byte)(143)))));
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.tabMain.TabHeaderAreaAppearance = appearance1;
            ultraTab1.Key = "tpInitMedia";
            ultraTab1.TabPage = this.tabPageInitialize;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.Visible = false;
            ultraTab1.ForceApplyResources = "";
            ultraTab2.Key = "tpAssignKey";
            ultraTab2.TabPage = this.tabPageAssignCard;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.Visible = false;
            ultraTab2.ForceApplyResources = "";
            ultraTab3.Key = "tpPreviewCard";
            ultraTab3.TabPage = this.tabPagePreviewCard;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.Visible = false;
            ultraTab3.ForceApplyResources = "";
            ultraTab4.Key = "tpDownloadCard";
            ultraTab4.TabPage = this.tabPageDownloadCard;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.Visible = false;
            ultraTab4.ForceApplyResources = "";
            ultraTab5.Key = "tpEraseCard";
            ultraTab5.TabPage = this.tabPageEraseCard;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.Visible = false;
            ultraTab5.ForceApplyResources = "";
            ultraTab6.Key = "tpWritePrescription";
            ultraTab6.TabPage = this.tabPageWritePrescription;
            resources.ApplyResources(ultraTab6, "ultraTab6");
            ultraTab6.Visible = false;
            ultraTab6.ForceApplyResources = "";
            ultraTab7.Key = "tpWriteMessages";
            ultraTab7.TabPage = this.tabPageWriteMessages;
            resources.ApplyResources(ultraTab7, "ultraTab7");
            ultraTab7.Visible = false;
            ultraTab7.ForceApplyResources = "";
            this.tabMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7});
            this.tabMain.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.tabMain.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabMain_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage2
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            // 
            // MediaInitializeWizard
            // 
            this.MediaInitializeWizard.Controls.Add(this.InitializeMedia);
            this.MediaInitializeWizard.Controls.Add(this.Finish);
            resources.ApplyResources(this.MediaInitializeWizard, "MediaInitializeWizard");
            this.MediaInitializeWizard.Name = "MediaInitializeWizard";
            this.MediaInitializeWizard.SelectedIndex = 0;
            // 
            // InitializeMedia
            // 
            this.InitializeMedia.Controls.Add(this.buttonInitialize);
            this.InitializeMedia.Controls.Add(this.labelInitializeHeader);
            this.InitializeMedia.Controls.Add(this.gridAvailableReaders);
            this.InitializeMedia.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.InitializeMedia, "InitializeMedia");
            this.InitializeMedia.Name = "InitializeMedia";
            this.InitializeMedia.UseVisualStyleBackColor = true;
            // 
            // buttonInitialize
            // 
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance6.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            this.buttonInitialize.Appearance = appearance6;
            this.buttonInitialize.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            resources.ApplyResources(this.buttonInitialize, "buttonInitialize");
            this.buttonInitialize.Name = "buttonInitialize";
            this.buttonInitialize.StyleLibraryName = "EP2StyleLibA";
            this.buttonInitialize.StyleSetName = "EP2_UltraButton_Action";
            this.buttonInitialize.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonInitialize.Click += new System.EventHandler(this.buttonInitialize_Click);
            // 
            // labelInitializeHeader
            // 
            this.labelInitializeHeader.AutoEllipsis = true;
            resources.ApplyResources(this.labelInitializeHeader, "labelInitializeHeader");
            this.labelInitializeHeader.Name = "labelInitializeHeader";
            // 
            // gridAvailableReaders
            // 
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            resources.ApplyResources(appearance15, "appearance15");
            appearance15.ForceApplyResources = "FontData|";
            this.gridAvailableReaders.DisplayLayout.Appearance = appearance15;
            this.gridAvailableReaders.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAvailableReaders.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            resources.ApplyResources(appearance16, "appearance16");
            appearance16.ForceApplyResources = "FontData|";
            this.gridAvailableReaders.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
            resources.ApplyResources(appearance17, "appearance17");
            appearance17.ForceApplyResources = "FontData|";
            this.gridAvailableReaders.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.gridAvailableReaders.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAvailableReaders.DisplayLayout.GroupByBox.Hidden = true;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
            resources.ApplyResources(appearance18, "appearance18");
            appearance18.ForceApplyResources = "FontData|";
            this.gridAvailableReaders.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.gridAvailableReaders.DisplayLayout.MaxColScrollRegions = 1;
            this.gridAvailableReaders.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.Color.CornflowerBlue;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance19.FontData, "appearance19.FontData");
            resources.ApplyResources(appearance19, "appearance19");
            appearance19.ForceApplyResources = "FontData|";
            this.gridAvailableReaders.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.Color.CornflowerBlue;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
            resources.ApplyResources(appearance20, "appearance20");
            appearance20.ForceApplyResources = "FontData|";
            this.gridAvailableReaders.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.gridAvailableReaders.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridAvailableReaders.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridAvailableReaders.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAvailableReaders.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance21.FontData, "appearance21.FontData");
            resources.ApplyResources(appearance21, "appearance21");
            appearance21.ForceApplyResources = "FontData|";
            this.gridAvailableReaders.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance22.FontData, "appearance22.FontData");
            resources.ApplyResources(appearance22, "appearance22");
            appearance22.ForceApplyResources = "FontData|";
            this.gridAvailableReaders.DisplayLayout.Override.CellAppearance = appearance22;
            this.gridAvailableReaders.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridAvailableReaders.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance23.FontData, "appearance23.FontData");
            resources.ApplyResources(appearance23, "appearance23");
            appearance23.ForceApplyResources = "FontData|";
            this.gridAvailableReaders.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            resources.ApplyResources(appearance24, "appearance24");
            resources.ApplyResources(appearance24.FontData, "appearance24.FontData");
            appearance24.ForceApplyResources = "FontData|";
            this.gridAvailableReaders.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.gridAvailableReaders.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridAvailableReaders.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance25.FontData, "appearance25.FontData");
            resources.ApplyResources(appearance25, "appearance25");
            appearance25.ForceApplyResources = "FontData|";
            this.gridAvailableReaders.DisplayLayout.Override.RowAppearance = appearance25;
            this.gridAvailableReaders.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.Color.CornflowerBlue;
            appearance26.BackColor2 = System.Drawing.Color.White;
            resources.ApplyResources(appearance26.FontData, "appearance26.FontData");
            resources.ApplyResources(appearance26, "appearance26");
            appearance26.ForceApplyResources = "FontData|";
            this.gridAvailableReaders.DisplayLayout.Override.SelectedRowAppearance = appearance26;
            this.gridAvailableReaders.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance27.FontData, "appearance27.FontData");
            resources.ApplyResources(appearance27, "appearance27");
            appearance27.ForceApplyResources = "FontData|";
            this.gridAvailableReaders.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.gridAvailableReaders.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridAvailableReaders.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridAvailableReaders.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.gridAvailableReaders, "gridAvailableReaders");
            this.gridAvailableReaders.Name = "gridAvailableReaders";
            this.gridAvailableReaders.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gridAvailableReaders.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gridAvailableReaders.AfterRowActivate += new System.EventHandler(this.gridAvailableReaders_AfterRowActivate);
            // 
            // labelHeader
            // 
            this.labelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(149)))));
            this.labelHeader.Name = "labelHeader";
            // 
            // Finish
            // 
            this.Finish.Controls.Add(this.labelSuccessMessage);
            this.Finish.Controls.Add(this.panel1);
            this.Finish.Controls.Add(this.buttonFinish);
            this.Finish.Controls.Add(this.labelWarningMessage);
            resources.ApplyResources(this.Finish, "Finish");
            this.Finish.Name = "Finish";
            this.Finish.UseVisualStyleBackColor = true;
            // 
            // labelSuccessMessage
            // 
            this.labelSuccessMessage.AutoEllipsis = true;
            resources.ApplyResources(this.labelSuccessMessage, "labelSuccessMessage");
            this.labelSuccessMessage.Name = "labelSuccessMessage";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // buttonFinish
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance8.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            this.buttonFinish.Appearance = appearance8;
            this.buttonFinish.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            resources.ApplyResources(this.buttonFinish, "buttonFinish");
            this.buttonFinish.Name = "buttonFinish";
            this.buttonFinish.StyleLibraryName = "EP2StyleLibA";
            this.buttonFinish.StyleSetName = "EP2_UltraButton_Action";
            this.buttonFinish.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
            // 
            // labelWarningMessage
            // 
            this.labelWarningMessage.AutoEllipsis = true;
            resources.ApplyResources(this.labelWarningMessage, "labelWarningMessage");
            this.labelWarningMessage.Name = "labelWarningMessage";
            // 
            // patientInfoAssign
            // 
            this.patientInfoAssign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.patientInfoAssign.CardPatientDeviceSerial = "xx";
            this.patientInfoAssign.CardPatientID = "xx (Invalid) (Invalid) (Invalid)";
            this.patientInfoAssign.CardPatientName = "xx";
            this.patientInfoAssign.InfoBackColor = System.Drawing.Color.White;
            this.patientInfoAssign.InfoForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.patientInfoAssign.InfoText = "[lblInfo]";
            this.patientInfoAssign.LabelCardVisible = true;
            this.patientInfoAssign.LabelPatientRecordDeviceSerialVisible = true;
            this.patientInfoAssign.LabelPatientRecordNameVisible = true;
            this.patientInfoAssign.LabelPatientRecordPatientIDVisible = true;
            this.patientInfoAssign.LabelPatientRecordVisible = true;
            resources.ApplyResources(this.patientInfoAssign, "patientInfoAssign");
            this.patientInfoAssign.Name = "patientInfoAssign";
            this.patientInfoAssign.PatientRecordDeviceSerial = "xx";
            this.patientInfoAssign.PatientRecordID = "xx";
            this.patientInfoAssign.PatientRecordName = "xx";
            // 
            // patientInfoPreview
            // 
            this.patientInfoPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.patientInfoPreview.CardPatientDeviceSerial = "xx";
            this.patientInfoPreview.CardPatientID = "xx (Invalid)";
            this.patientInfoPreview.CardPatientName = "xx";
            this.patientInfoPreview.InfoBackColor = System.Drawing.Color.White;
            this.patientInfoPreview.InfoForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.patientInfoPreview.InfoText = "[lblInfo]";
            this.patientInfoPreview.LabelCardVisible = true;
            this.patientInfoPreview.LabelPatientRecordDeviceSerialVisible = true;
            this.patientInfoPreview.LabelPatientRecordNameVisible = true;
            this.patientInfoPreview.LabelPatientRecordPatientIDVisible = true;
            this.patientInfoPreview.LabelPatientRecordVisible = true;
            resources.ApplyResources(this.patientInfoPreview, "patientInfoPreview");
            this.patientInfoPreview.Name = "patientInfoPreview";
            this.patientInfoPreview.PatientRecordDeviceSerial = "xx";
            this.patientInfoPreview.PatientRecordID = "xx";
            this.patientInfoPreview.PatientRecordName = "xx";
            // 
            // patientInfoDownload
            // 
            this.patientInfoDownload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.patientInfoDownload.CardPatientDeviceSerial = "xx";
            this.patientInfoDownload.CardPatientID = "xx (Invalid)";
            this.patientInfoDownload.CardPatientName = "xx";
            this.patientInfoDownload.InfoBackColor = System.Drawing.Color.White;
            this.patientInfoDownload.InfoForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.patientInfoDownload.InfoText = "[lblInfo]";
            this.patientInfoDownload.LabelCardVisible = true;
            this.patientInfoDownload.LabelPatientRecordDeviceSerialVisible = true;
            this.patientInfoDownload.LabelPatientRecordNameVisible = true;
            this.patientInfoDownload.LabelPatientRecordPatientIDVisible = true;
            this.patientInfoDownload.LabelPatientRecordVisible = true;
            resources.ApplyResources(this.patientInfoDownload, "patientInfoDownload");
            this.patientInfoDownload.Name = "patientInfoDownload";
            this.patientInfoDownload.PatientRecordDeviceSerial = "xx";
            this.patientInfoDownload.PatientRecordID = "xx";
            this.patientInfoDownload.PatientRecordName = "xx";
            // 
            // patientInfoErase
            // 
            this.patientInfoErase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.patientInfoErase.CardPatientDeviceSerial = "xx";
            this.patientInfoErase.CardPatientID = "xx (Invalid) (Invalid) (Invalid)";
            this.patientInfoErase.CardPatientName = "xx";
            this.patientInfoErase.InfoBackColor = System.Drawing.Color.White;
            this.patientInfoErase.InfoForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.patientInfoErase.InfoText = "[lblInfo]";
            this.patientInfoErase.LabelCardVisible = true;
            this.patientInfoErase.LabelPatientRecordDeviceSerialVisible = true;
            this.patientInfoErase.LabelPatientRecordNameVisible = true;
            this.patientInfoErase.LabelPatientRecordPatientIDVisible = true;
            this.patientInfoErase.LabelPatientRecordVisible = true;
            resources.ApplyResources(this.patientInfoErase, "patientInfoErase");
            this.patientInfoErase.Name = "patientInfoErase";
            this.patientInfoErase.PatientRecordDeviceSerial = "xx";
            this.patientInfoErase.PatientRecordID = "xx";
            this.patientInfoErase.PatientRecordName = "xx";
            // 
            // DataCardUtilsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.paneltabControl);
            this.Controls.Add(this.panelFooterDivider);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.lblFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataCardUtilsView";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.DataCardUtilsView_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DataCardUtilsView_HelpRequested);
            this.tabPageInitialize.ResumeLayout(false);
            this.panelInitializeMedia.ResumeLayout(false);
            this.tabPageAssignCard.ResumeLayout(false);
            this.panelAssignCard.ResumeLayout(false);
            this.tabPagePreviewCard.ResumeLayout(false);
            this.panelPreviewCard.ResumeLayout(false);
            this.tabPageDownloadCard.ResumeLayout(false);
            this.panelDownloadCard.ResumeLayout(false);
            this.panelDownloadCard.PerformLayout();
            this.tabPageEraseCard.ResumeLayout(false);
            this.panelEraseCard.ResumeLayout(false);
            this.tabPageWritePrescription.ResumeLayout(false);
            this.panelWritePrescription.ResumeLayout(false);
            this.panelWritePrescription.PerformLayout();
            this.tabPageWriteMessages.ResumeLayout(false);
            this.panelWriteMessage.ResumeLayout(false);
            this.panelWriteMessage.PerformLayout();
            this.paneltabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.MediaInitializeWizard.ResumeLayout(false);
            this.InitializeMedia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAvailableReaders)).EndInit();
            this.Finish.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
