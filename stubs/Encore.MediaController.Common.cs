// Stand-in for Encore.MediaController.Common, the types of the card readers' library: a reader is a
// sub-folder of the media folder, and its card is the file card.xml in it (see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Encore.MediaController.Common
{
    public delegate void CardEventDelegate(GenericReader reader, EventArgs e);

    public delegate void ReaderProgressDelegate(object sender, ReaderProgressEventArgs e);

    public class ReaderProgressEventArgs : EventArgs
    {
        public ReaderProgressEventArgs(int percentComplete)
        {
            PercentComplete = percentComplete;
        }

        public int PercentComplete { get; private set; }
    }

    /// <summary>A card reader: its number, its name and the state of the card it holds.</summary>
    public class GenericReader
    {
        internal GenericReader(int readerId, string folder)
        {
            ReaderID = readerId;
            Name = Path.GetFileName(folder);
            CardFile = Path.Combine(folder, "card.xml");
        }

        public int ReaderID { get; private set; }
        public string Name { get; private set; }
        internal string CardFile { get; private set; }

        public bool CardPresent
        {
            get { return File.Exists(CardFile); }
        }

        /// <summary>A card without a DeviceID is blank.</summary>
        public bool CardInitialized
        {
            get { return CardPresent && new MediaCard(CardFile).Root.Attribute("DeviceID") != null; }
        }
    }

    /// <summary>The data on a card, read from its card.xml.</summary>
    public class MediaCard
    {
        internal MediaCard(string cardFile)
        {
            try
            {
                Document = XDocument.Load(cardFile);
            }
            catch (Exception exception)
            {
                throw new IOException("The card in " + cardFile + " can't be read.", exception);
            }
        }

        internal XDocument Document { get; private set; }

        internal XElement Root
        {
            get { return Document.Root; }
        }

        public bool SmartCard
        {
            get { return (bool?)Root.Attribute("SmartCard") ?? false; }
        }

        public string PatientID
        {
            get { return (string)Root.Attribute("PatientID") ?? string.Empty; }
        }

        public string PatientName
        {
            get { return (string)Root.Attribute("PatientName") ?? string.Empty; }
        }

        public string DeviceSerial
        {
            get { return (string)Root.Attribute("DeviceSerial") ?? string.Empty; }
        }

        public string DeviceModel
        {
            get { return (string)Root.Attribute("DeviceModel") ?? string.Empty; }
        }

        public string DeviceDescription
        {
            get { return (string)Root.Attribute("DeviceDescription") ?? string.Empty; }
        }

        /// <summary>The therapy records that the device wrote on the card.</summary>
        public IList<XElement> TherapyRecords
        {
            get { return Root.Elements("Therapy").Elements().ToList(); }
        }
    }
}
