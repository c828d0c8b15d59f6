/*
 * Connects the Data Card Utilities view to the card readers and to the patient records file. It
 * reads the initialized card, works out how the card matches the patients, and runs the
 * initialize, assign, download, erase and write operations that the view asks for. Every card
 * operation goes through RunCardOperation, which locks the view, runs the action on the calling
 * thread, and then calls UpdateReadersList so every tab shows the card's new state. The view's
 * MediaControllerProcessing flag is state the two share: it makes UpdateReadersList stand aside
 * and UpdateReaderProgress report progress while an operation runs. SetCurrentPatient must run
 * before assigning, before the write operations, and before downloading with a patient context,
 * since all of these compare against _currentPatient.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using Obtedex.EncoreBasic.DataCardUtilitiesViewInterface;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.SharedResources;

using Encore.Logger;
using Encore.MediaController;
using Encore.MediaController.Common;

namespace Obtedex.EncoreBasic.DataCardUtilitiesPresenter
{
    /// <summary>
    /// The presenter of the Data Card Utilities: it reads the cards in the readers, matches them with the
    /// patient records, and carries out the card operations that the view asks for.
    /// </summary>
    public class DataCardUtilsPresenter
    {
        private readonly IDataCardUtilsView _view;
        /// <summary>
        /// Stays null when the factory throws. Readers then yields an empty list, so the card tabs
        /// see no card and UpdateReadersList shows the no-readers message.
        /// </summary>
        private readonly MediaController _controller;
        /// <summary>
        /// Loaded once, when the presenter is created. All lookups use this one in-memory document,
        /// and AddTherapy saves it back to the file.
        /// </summary>
        private readonly PatientDataFile _patients = new PatientDataFile();
        /// <summary>
        /// The record of the patient the view was opened for. It is null when no patient context
        /// was set or when the GUID isn't in the file, and the assign and write operations check
        /// for that.
        /// </summary>
        private XElement _currentPatient;

        public DataCardUtilsPresenter(IDataCardUtilsView view)
        {
            _view = view;
            try
            {
                _controller = MediaController.Factory();
            }
            catch (Exception exception)
            {
                Log.LogError("The card readers can't be reached.", exception, typeof(DataCardUtilsPresenter));
            }
        }

        public void SetCurrentPatient()
        {
            // An empty GUID means there is no patient context: _currentPatient keeps its previous
            // value and the view's name and ID are left untouched.
            if (_view.PatientGUID == Guid.Empty)
                return;

            _currentPatient = _patients.Find(_view.PatientGUID);
            if (_currentPatient == null)
            {
                ShowInfo(PresenterResources.UnknownPatient, EncoreBasicColor.ErrorForeColor, EncoreBasicColor.ErrorBackColor);
                return;
            }

            // Value gives an empty string for a missing attribute or element, so the view never
            // receives null here.
            _view.PatientName = PatientDataFile.Value(_currentPatient, "Name");
            _view.PatientID = PatientDataFile.Value(_currentPatient, "PatientID");
        }

        /// <summary>
        /// Lists the readers that hold a blank card, and shows the one initialized card on every tab.
        /// </summary>
        public void UpdateReadersList()
        {
            // While an operation runs, the card state is changing; RunCardOperation calls this
            // method again once it has cleared the flag.
            if (_view.MediaControllerProcessing)
                return;

            try
            {
                // The list is rebuilt from scratch, so readers whose card was removed or
                // initialized drop out of it.
                _view.ClearUninitializedReaderList();
                bool blankCardFound = false;
                foreach (GenericReader reader in Readers.Where(reader => reader.CardPresent && !reader.CardInitialized))
                {
                    _view.AddReader(reader.ReaderID, reader.Name);
                    blankCardFound = true;
                }
                _view.InitializeInfoText = blankCardFound ? PresenterResources.BlankCardFound : PresenterResources.NoBlankCard;

                List<GenericReader> cards = InitializedCards();
                // The single-card tabs stay enabled with zero or one initialized card; two or more
                // disable them.
                _view.EnableSingleRICardTabs(cards.Count <= 1);
                // A missing controller takes priority over the several-cards warning. The
                // LeaveOneCard message is cleared only while it is the one shown, so other
                // messages survive a refresh.
                if (_controller == null)
                    ShowInfo(PresenterResources.NoCardReaders, EncoreBasicColor.ErrorForeColor, EncoreBasicColor.ErrorBackColor);
                else if (cards.Count > 1)
                    ShowInfo(PresenterResources.LeaveOneCard, EncoreBasicColor.ErrorForeColor, EncoreBasicColor.ErrorBackColor);
                else if (_view.InfoText == PresenterResources.LeaveOneCard)
                    ShowInfo(string.Empty, EncoreBasicColor.TransparentColor, EncoreBasicColor.TransparentColor);

                // Example: with two initialized cards, no card is read, and info stays empty with
                // MultipleRIPresent true and NoMediaPresent false.
                DataCardPatientInfo info = cards.Count == 1 ? ReadCardInfo(cards[0]) : new DataCardPatientInfo();
                info.NoMediaPresent = cards.Count == 0;
                info.MultipleRIPresent = cards.Count > 1;

                _view.UpdatePreviewInformation(info);
                _view.UpdateDownloadInformation(info);
                _view.UpdateEraseInformation(info);
                // Last, because it changes the card fields of the info it gets.
                _view.UpdateAssignCardInformation(info);
            }
            catch (IOException exception)
            {
                // A read failure stops the update partway; it is logged, and the exception message
                // goes on the info line.
                Log.LogError("The cards in the readers can't be read.", exception, typeof(DataCardUtilsPresenter));
                ShowInfo(exception.Message, EncoreBasicColor.ErrorForeColor, EncoreBasicColor.ErrorBackColor);
            }
        }

        public void UpdateTabs()
        {
            // Refreshing the tabs is the same work as refreshing the reader list.
            UpdateReadersList();
        }

        public void UpdateReaderProgress(object o, ReaderProgressEventArgs e)
        {
            // Progress events only matter while a card operation runs; otherwise the info line is
            // left alone.
            if (!_view.MediaControllerProcessing)
                return;

            ShowInfo(string.Format(PresenterResources.Progress, e.PercentComplete), EncoreBasicColor.InfoText, EncoreBasicColor.TransparentColor);
            // The operation runs on this thread: let the view paint the progress.
            Application.DoEvents();
        }

        public void InitializeMedia()
        {
            // Retries for as long as the user answers Retry. Each failure is logged but not shown
            // in a message box, because the retry dialog takes that role.
            while (!RunCardOperation(delegate { _controller.InitializeCard(_view.SelectedMediaID, _view.DeviceID); }, false))
            {
                if (_view.ShowRetryDialog() != InitializationRetryDialogResult.Retry)
                {
                    // Set after RunCardOperation has cleared the info line, so this message stays
                    // visible.
                    ShowInfo(PresenterResources.CardNotInitialized, EncoreBasicColor.ErrorForeColor, EncoreBasicColor.ErrorBackColor);
                    return;
                }
            }

            // Reached only after a successful initialization.
            _view.SetFinishTab();
            _view.EnableFinishButton(true);
        }

        public void FinishInitialization()
        {
            _view.RefreshView();
        }

        public void AssignCard()
        {
            // When this returns null, FindSingleCard has already told the user why.
            GenericReader reader = FindSingleCard();
            if (reader == null)
                return;

            // Checked after the card, so a missing or extra card is reported first.
            if (_currentPatient == null)
            {
                _view.ShowErrorMessage(PresenterResources.Title, PresenterResources.NoPatientContext);
                return;
            }

            // The serial comes from the patient record, while the ID and name are the ones the
            // view shows.
            string deviceSerial = PatientDataFile.Value(_currentPatient, "DeviceSerial");
            if (!RunCardOperation(delegate { _controller.AssignPatient(reader.ReaderID, _view.PatientID, _view.PatientName, deviceSerial); }, true))
                return;

            // Reached only on success; on failure, RunCardOperation has already shown the error in
            // a message box.
            _view.AssignPatientInfoText = string.Format(PresenterResources.CardAssigned, _view.PatientName);
            _view.AssignPatientInfoForeColor = EncoreBasicColor.SuccessForeColor;
            _view.AssignPatientInfoBackColor = EncoreBasicColor.SuccessBackColor;
        }

        /// <summary>
        /// Adds the card's therapy records to its patient's record: the current patient's when the card is
        /// theirs, or with no patient context, the one local patient who owns the card.
        /// </summary>
        public void DownloadFromMedia()
        {
            GenericReader reader = FindSingleCard();
            if (reader == null)
                return;

            // Both are filled inside the operation and read after it.
            XElement patient = null;
            int recordCount = 0;
            bool done = RunCardOperation(delegate
            {
                MediaCard card = _controller.ReadCard(reader.ReaderID);
                IList<XElement> owners = _patients.FindOwners(card.DeviceSerial);
                // With a patient context, the current patient must be among the card's owners;
                // without one, the card must have exactly one owner. Example: with no context, two
                // records sharing the card's serial give null, so nothing is added.
                patient = _view.PatientGUID != Guid.Empty ? owners.FirstOrDefault(owner => owner == _currentPatient) : (owners.Count == 1 ? owners[0] : null);
                recordCount = card.TherapyRecords.Count;
                // With no fitting owner or no records, nothing is saved and the card isn't erased.
                if (patient == null || recordCount == 0)
                    return;

                _patients.AddTherapy(patient, card.TherapyRecords);
                // Erasing comes only after AddTherapy has returned, so a save that throws leaves
                // the records on the card.
                if (_view.EraseCardAfterDownloadChecked)
                    _controller.EraseCard(reader.ReaderID);
            }, true);

            // A failed read, save or erase has already been shown by RunCardOperation.
            if (!done)
                return;

            // Checked before recordCount, so a card with no owner reports that even when it holds
            // no records.
            if (patient == null)
            {
                _view.ShowErrorMessage(PresenterResources.Title, PresenterResources.NoPatientForCard);
                return;
            }

            // Example: 12 records give the TherapyDownloaded text with 12 and the patient's name
            // in the success colours; 0 records give the NoTherapyRecords text in the plain info
            // colour.
            _view.DownloadInfoText = recordCount == 0 ? PresenterResources.NoTherapyRecords : string.Format(PresenterResources.TherapyDownloaded, recordCount, PatientDataFile.Value(patient, "Name"));
            _view.DownloadInfoForeColor = recordCount == 0 ? EncoreBasicColor.InfoText : EncoreBasicColor.SuccessForeColor;
            _view.DownloadInfoBackColor = recordCount == 0 ? EncoreBasicColor.TransparentColor : EncoreBasicColor.SuccessBackColor;
            if (recordCount == 0)
                return;

            // Only a download that added records marks the view as finished and refreshes the
            // patient detail.
            _view.DownloadSuccessful = true;
            _view.DownloadFinished = true;
            _view.RefreshPatientDetail();
        }

        public void EraseMedia()
        {
            GenericReader reader = FindSingleCard();
            // The user must confirm before anything is erased; answering No, or having no single
            // card, leaves the card untouched.
            if (reader == null || !_view.ShowWarningYesNo(PresenterResources.Title, PresenterResources.EraseWarning))
                return;

            if (!RunCardOperation(delegate { _controller.EraseCard(reader.ReaderID); }, true))
                return;

            _view.EraseMediaInfoText = PresenterResources.CardErased;
            _view.EraseMediaInfoForeColor = EncoreBasicColor.SuccessForeColor;
            _view.EraseMediaInfoBackColor = EncoreBasicColor.SuccessBackColor;
        }

        public void WritePrescription()
        {
            // Writes the current patient's Prescription value, and reports the result on the
            // prescription tab's own info line.
            WriteToCard("Prescription", _view.DeletePrescriptionAfterDelivery, PresenterResources.NoPrescription, PresenterResources.PrescriptionWritten,
                delegate(int readerId, string text, bool deleteAfterDelivery) { _controller.WritePrescription(readerId, text, deleteAfterDelivery); },
                delegate(string message, Color foreColor, Color backColor)
                {
                    _view.WritePrescriptionInfo = message;
                    _view.WritePrescriptionInfoForeColor = foreColor;
                    _view.WritePrescriptionInfoBackColor = backColor;
                });
        }

        public void WriteMessages()
        {
            // Same as WritePrescription, but uses the Messages value and the messages tab's info
            // line.
            WriteToCard("Messages", _view.DeleteMessagesAfterDelivery, PresenterResources.NoMessages, PresenterResources.MessagesWritten,
                delegate(int readerId, string text, bool deleteAfterDelivery) { _controller.WriteMessages(readerId, text, deleteAfterDelivery); },
                delegate(string message, Color foreColor, Color backColor)
                {
                    _view.WriteMessagesInfo = message;
                    _view.WriteMessagesInfoForeColor = foreColor;
                    _view.WriteMessagesInfoBackColor = backColor;
                });
        }

        /// <summary>
        /// Writes the current patient's prescription or messages to a card of that patient.
        /// </summary>
        private void WriteToCard(string name, bool deleteAfterDelivery, string nothingToWrite, string written, Action<int, string, bool> write, Action<string, Color, Color> show)
        {
            // Unlike in AssignCard, the patient check comes before the card check here, and it is
            // shown on the tab's line rather than in a message box.
            if (_currentPatient == null)
            {
                show(PresenterResources.NoPatientContext, EncoreBasicColor.ErrorForeColor, EncoreBasicColor.ErrorBackColor);
                return;
            }

            GenericReader reader = FindSingleCard();
            if (reader == null)
                return;

            // name selects the record's field, and write selects the matching card operation; an
            // empty field means there is nothing to write.
            string text = PatientDataFile.Value(_currentPatient, name);
            if (text.Length == 0)
            {
                show(nothingToWrite, EncoreBasicColor.ErrorForeColor, EncoreBasicColor.ErrorBackColor);
                return;
            }

            bool cardOfPatient = false;
            if (!RunCardOperation(delegate
            {
                // Ownership is read from the card in the same operation as the write, so a card
                // that belongs to another patient isn't written. FindOwners gives no owner for a
                // card without a serial, so such a card counts as another patient's.
                cardOfPatient = _patients.FindOwners(_controller.ReadCard(reader.ReaderID).DeviceSerial).Contains(_currentPatient);
                if (cardOfPatient)
                    write(reader.ReaderID, text, deleteAfterDelivery);
            }, true))
                return;

            if (cardOfPatient)
                show(written, EncoreBasicColor.SuccessForeColor, EncoreBasicColor.SuccessBackColor);
            else
                show(PresenterResources.CardOfAnotherPatient, EncoreBasicColor.ErrorForeColor, EncoreBasicColor.ErrorBackColor);
        }

        private IList<GenericReader> Readers
        {
            // Without a controller there are no readers, so every card lookup sees an empty list
            // instead of touching a null controller.
            get { return _controller == null ? new List<GenericReader>() : _controller.Readers; }
        }

        private List<GenericReader> InitializedCards()
        {
            // Leaves out readers with no card or a blank card; callers handle an IOException from
            // this query.
            return Readers.Where(reader => reader.CardInitialized).ToList();
        }

        /// <summary>
        /// The reader of the one initialized card; with no card or several, the view's warning and null,
        /// and with a card that can't be read, the error and null.
        /// </summary>
        private GenericReader FindSingleCard()
        {
            List<GenericReader> cards;
            try
            {
                cards = InitializedCards();
            }
            catch (IOException exception)
            {
                Log.LogError("The cards in the readers can't be read.", exception, typeof(DataCardUtilsPresenter));
                _view.ShowErrorMessage(PresenterResources.Title, exception.Message);
                return null;
            }

            if (cards.Count != 1)
            {
                // Example: zero cards show NoCard and three cards show LeaveOneCard; both cases
                // return null.
                _view.ShowWarningMessage(PresenterResources.Title, cards.Count == 0 ? PresenterResources.NoCard : PresenterResources.LeaveOneCard);
                return null;
            }
            return cards[0];
        }

        private DataCardPatientInfo ReadCardInfo(GenericReader reader)
        {
            // This runs outside RunCardOperation, so a read error goes to the caller,
            // UpdateReadersList.
            MediaCard card = _controller.ReadCard(reader.ReaderID);
            IList<XElement> owners = _patients.FindOwners(card.DeviceSerial);
            DataCardPatientInfo info = new DataCardPatientInfo();

            info.CardPatientID = card.PatientID;
            info.CardPatientName = card.PatientName;
            info.CardPatientDeviceSerial = card.DeviceSerial;
            info.CardPatientDeviceModel = card.DeviceModel;
            info.CardPatientDeviceDescription = card.DeviceDescription;
            info.CurrentPatientID = _view.PatientID;
            info.CurrentPatientName = _view.PatientName;
            // Value of a null _currentPatient is an empty string, so with no patient context this
            // is empty, not null.
            info.CurrentPatientDeviceSerial = PatientDataFile.Value(_currentPatient, "DeviceSerial");

            info.NoDSNFoundOnCard = card.DeviceSerial.Length == 0;
            // Counts as missing only when there is a current patient; with none, the flag stays
            // false.
            info.NoDSNFoundForCurrentPatient = _currentPatient != null && info.CurrentPatientDeviceSerial.Length == 0;
            // An empty card serial yields no owners, so both owner flags are then false.
            info.CardBelongsToLocalPatient = owners.Count > 0;
            info.CardBelongsToMultipleLocalPatient = owners.Count > 1;
            info.CardBelongsToCurrentPatient = _currentPatient != null && owners.Contains(_currentPatient);
            info.isSmartCard = card.SmartCard;
            info.DeleteAfterDownload = _view.EraseCardAfterDownloadChecked;
            // Example: a card whose patient ID is set and that isn't the current patient's gives a
            // warning; a card with no patient ID gives one only if one of its therapy records
            // isn't already in the file.
            info.DisplayWarning = (card.PatientID.Length > 0 && !info.CardBelongsToCurrentPatient) || !_patients.HoldsTherapyRecords(card.TherapyRecords);
            return info;
        }

        /// <summary>
        /// Runs a card operation with MediaControllerProcessing set and the view held, clears both after,
        /// then reads the cards anew. A failure is logged, and shown when showFailure is set.
        /// </summary>
        private bool RunCardOperation(Action operation, bool showFailure)
        {
            bool done = false;
            // Saved so the cursor can be restored to whatever it was.
            Cursor cursor = _view.CurrentCursor;
            // Set first, so UpdateReadersList and UpdateReaderProgress see an operation in
            // progress from here on.
            _view.MediaControllerProcessing = true;
            _view.CurrentCursor = Cursors.WaitCursor;
            _view.EnableView(false);
            _view.EnableExitButton(false);
            try
            {
                operation();
                // Set only when the operation returned without throwing.
                done = true;
            }
            catch (Exception exception)
            {
                // Every exception is caught, so callers learn of a failure only through the return
                // value.
                Log.LogError("The card operation failed.", exception, typeof(DataCardUtilsPresenter));
                if (showFailure)
                    _view.ShowErrorMessage(PresenterResources.Title, exception.Message);
            }
            finally
            {
                // Clears the progress text that UpdateReaderProgress wrote, then undoes the
                // locking in reverse order.
                ShowInfo(string.Empty, EncoreBasicColor.TransparentColor, EncoreBasicColor.TransparentColor);
                _view.EnableExitButton(true);
                _view.EnableView(true);
                _view.CurrentCursor = cursor;
                _view.MediaControllerProcessing = false;
            }

            // Runs after the flag is cleared, or UpdateReadersList would return at once; the cards
            // are read again after a failure too.
            UpdateReadersList();
            return done;
        }

        private void ShowInfo(string message, Color foreColor, Color backColor)
        {
            // Text and colours are set together, so a message never keeps the colours of an
            // earlier one.
            _view.InfoText = message;
            _view.InfoForeColor = foreColor;
            _view.InfoBackColor = backColor;
        }
    }
}
