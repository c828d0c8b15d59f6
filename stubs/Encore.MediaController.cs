// Stand-in for the Encore.MediaController library and the smart card service that drives the card
// readers. The readers are the sub-folders of the folder named by the appSetting MediaFolder, and a
// reader holds a card while it holds card.xml. The folder is watched on the thread that called
// Factory, which gets the card and reader events.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Encore.MediaController.Common;

namespace Encore.MediaController
{
    public class MediaController
    {
        private static MediaController instance;
        private readonly string folder;
        private readonly System.Windows.Forms.Timer watchTimer = new System.Windows.Forms.Timer();
        private Dictionary<string, bool> cardsSeen;

        private MediaController(string folder)
        {
            this.folder = folder;
            cardsSeen = ReadCardsPresent(Readers);
            watchTimer.Interval = 500;
            watchTimer.Tick += delegate { Watch(); };
            watchTimer.Start();
        }

        public event CardEventDelegate CardInserted;
        public event CardEventDelegate CardRemoved;
        public event EventHandler ReadersUpdated;
        public event ReaderProgressDelegate ReaderProgress;

        /// <summary>The one shared controller; throws when the smart card service (the media folder) is not there.</summary>
        public static MediaController Factory()
        {
            if (instance == null)
            {
                string setting = ConfigurationManager.AppSettings["MediaFolder"];
                string folder = setting == null ? null : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, setting);
                if (folder == null || !Directory.Exists(folder))
                    throw new InvalidOperationException("The smart card service is not running: the media folder '" + folder + "' does not exist.");

                instance = new MediaController(folder);
            }
            return instance;
        }

        /// <summary>The readers, numbered from 1 in the ordinal order of their names.</summary>
        public IList<GenericReader> Readers
        {
            get
            {
                if (!Directory.Exists(folder))
                    return new List<GenericReader>();

                return Directory.GetDirectories(folder).OrderBy(path => Path.GetFileName(path), StringComparer.Ordinal)
                    .Select((path, index) => new GenericReader(index + 1, path)).ToList();
            }
        }

        public MediaCard ReadCard(int readerId)
        {
            GenericReader reader = FindCardReader(readerId);
            OnProgress(50);
            MediaCard card = new MediaCard(reader.CardFile);
            OnProgress(100);
            return card;
        }

        /// <summary>Makes a blank card ready for the device: sets its DeviceID and clears the rest.</summary>
        public void InitializeCard(int readerId, int deviceId)
        {
            ChangeCard(readerId, delegate(XElement card)
            {
                card.RemoveNodes();
                card.Attributes().Where(attribute => attribute.Name != "SmartCard").Remove();
                card.SetAttributeValue("DeviceID", deviceId);
            });
        }

        /// <summary>Puts the patient on the card and clears its therapy records.</summary>
        public void AssignPatient(int readerId, string patientId, string patientName, string deviceSerial)
        {
            ChangeCard(readerId, delegate(XElement card)
            {
                card.SetAttributeValue("PatientID", patientId);
                card.SetAttributeValue("PatientName", patientName);
                card.SetAttributeValue("DeviceSerial", deviceSerial);
                card.Elements("Therapy").Remove();
            });
        }

        /// <summary>Clears all but the card's initialization: SmartCard and DeviceID stay.</summary>
        public void EraseCard(int readerId)
        {
            ChangeCard(readerId, delegate(XElement card)
            {
                card.RemoveNodes();
                card.Attributes().Where(attribute => attribute.Name != "SmartCard" && attribute.Name != "DeviceID").Remove();
            });
        }

        public void WritePrescription(int readerId, string prescription, bool deleteAfterDelivery)
        {
            WriteText(readerId, "Prescription", prescription, deleteAfterDelivery);
        }

        public void WriteMessages(int readerId, string messages, bool deleteAfterDelivery)
        {
            WriteText(readerId, "Messages", messages, deleteAfterDelivery);
        }

        private void WriteText(int readerId, string name, string text, bool deleteAfterDelivery)
        {
            ChangeCard(readerId, delegate(XElement card)
            {
                card.SetElementValue(name, text);
                card.Element(name).SetAttributeValue("DeleteAfterDelivery", deleteAfterDelivery);
            });
        }

        private void ChangeCard(int readerId, Action<XElement> change)
        {
            GenericReader reader = FindCardReader(readerId);
            MediaCard card = new MediaCard(reader.CardFile);
            OnProgress(50);
            change(card.Root);
            FindCardReader(readerId);
            try
            {
                card.Document.Save(reader.CardFile);
            }
            catch (Exception exception)
            {
                throw new IOException("The card in reader " + reader.Name + " can't be written.", exception);
            }
            OnProgress(100);
        }

        private GenericReader FindCardReader(int readerId)
        {
            GenericReader reader = Readers.FirstOrDefault(r => r.ReaderID == readerId);
            if (reader == null || !reader.CardPresent)
                throw new IOException("There is no card in reader " + readerId + ".");
            return reader;
        }

        private void OnProgress(int percentComplete)
        {
            if (ReaderProgress != null)
                ReaderProgress(this, new ReaderProgressEventArgs(percentComplete));
        }

        private Dictionary<string, bool> ReadCardsPresent(IList<GenericReader> readers)
        {
            return readers.ToDictionary(reader => reader.Name, reader => reader.CardPresent);
        }

        /// <summary>Raises the events for the readers and cards that came or went since the last look.</summary>
        private void Watch()
        {
            IList<GenericReader> readers = Readers;
            Dictionary<string, bool> before = cardsSeen;
            cardsSeen = ReadCardsPresent(readers);
            if (!before.Keys.SequenceEqual(cardsSeen.Keys) && ReadersUpdated != null)
                ReadersUpdated(this, EventArgs.Empty);

            foreach (GenericReader reader in readers)
            {
                bool hadCard;
                before.TryGetValue(reader.Name, out hadCard);
                CardEventDelegate cardEvent = cardsSeen[reader.Name] ? (hadCard ? null : CardInserted) : (hadCard ? CardRemoved : null);
                if (cardEvent != null)
                    cardEvent(reader, EventArgs.Empty);
            }
        }
    }
}
