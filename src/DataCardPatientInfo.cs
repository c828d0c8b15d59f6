/*
 * Holds what the presenter learned by reading one initialized card and matching it with the
 * patient records. The preview, download, erase and assign tabs are all updated from the same
 * object. When there isn't exactly one card, only NoMediaPresent or MultipleRIPresent is set and
 * the strings stay null.
 */
namespace Obtedex.EncoreBasic.Infrastructure.DataContainers
{
    /// <summary>
    /// The patient on the data card, the current patient, and how the two match.
    /// </summary>
    public class DataCardPatientInfo
    {
        public bool NoMediaPresent { get; set; }

        public bool MultipleRIPresent { get; set; }

        public bool NoDSNFoundOnCard { get; set; }

        public bool NoDSNFoundForCurrentPatient { get; set; }

        public bool CardBelongsToLocalPatient { get; set; }

        public bool CardBelongsToMultipleLocalPatient { get; set; }

        public bool CardBelongsToCurrentPatient { get; set; }

        public bool isSmartCard { get; set; }

        public bool DeleteAfterDownload { get; set; }

        /// <summary>
        /// Set when the card carries a patient ID but isn't the current patient's, or when it holds
        /// a therapy record that no patient's record has yet.
        /// </summary>
        public bool DisplayWarning { get; set; }

        public string CardPatientID { get; set; }

        public string CardPatientName { get; set; }

        public string CardPatientDeviceSerial { get; set; }

        public string CardPatientDeviceModel { get; set; }

        public string CardPatientDeviceDescription { get; set; }

        public string CurrentPatientID { get; set; }

        public string CurrentPatientName { get; set; }

        public string CurrentPatientDeviceSerial { get; set; }
    }
}
