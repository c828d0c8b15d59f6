using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Obtedex.EncoreBasic.DataCardUtilitiesPresenter
{
    /// <summary>
    /// The patient records: the XML file named by the appSetting PatientDataFile.
    /// </summary>
    public class PatientDataFile
    {
        private readonly string _path;
        private readonly XDocument _document;

        public PatientDataFile()
        {
            _path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PatientDataFile"]);
            _document = XDocument.Load(_path);
        }

        public static string Value(XElement patient, string name)
        {
            return patient == null ? string.Empty : (string)patient.Attribute(name) ?? (string)patient.Element(name) ?? string.Empty;
        }

        public XElement Find(Guid patientGuid)
        {
            return _document.Root.Elements("Patient").FirstOrDefault(patient => (Guid?)patient.Attribute("Guid") == patientGuid);
        }

        /// <summary>
        /// The patients who own a card: those whose DeviceSerial is the card's DSN.
        /// </summary>
        public IList<XElement> FindOwners(string deviceSerial)
        {
            return _document.Root.Elements("Patient").Where(patient => deviceSerial.Length > 0 && Value(patient, "DeviceSerial") == deviceSerial).ToList();
        }

        /// <summary>
        /// Whether every record is already held, downloaded, in a patient's record.
        /// </summary>
        public bool HoldsTherapyRecords(IEnumerable<XElement> records)
        {
            List<XElement> held = _document.Root.Elements("Patient").Elements("Therapy").Elements().ToList();
            return records.All(record => held.Any(heldRecord => XNode.DeepEquals(heldRecord, record)));
        }

        /// <summary>
        /// Adds the records to the patient's therapy data and saves the file.
        /// </summary>
        public void AddTherapy(XElement patient, IEnumerable<XElement> records)
        {
            if (patient.Element("Therapy") == null)
                patient.Add(new XElement("Therapy"));

            patient.Element("Therapy").Add(records);
            _document.Save(_path);
        }
    }
}
