/*
 * A control that lays out, at fixed pixel positions, the card's patient in the left column and the
 * patient record in the right, with a wide message line underneath. Each public property reads or
 * writes the text, colour or visibility of one label, so the owner can fill it in without reaching
 * the labels. The card column's caption labels have no field and stay shown. The record column's
 * captions can be hidden one by one, as can the two column headings.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Obtedex.EncoreBasic.InfrastructureView
{
    /// <summary>
    /// Shows the patient on a data card beside the patient's record, with a message below them.
    /// </summary>
    public class PatientInfo : UserControl
    {
        /// <summary>
        /// labelCard and labelPatientRecord are the column headings, both shown in bold.
        /// </summary>
        private readonly Label labelCard;
        private readonly Label labelPatientRecord;
        private readonly Label labelPatientRecordName;
        private readonly Label labelPatientRecordPatientID;
        private readonly Label labelPatientRecordDeviceSerial;
        private readonly Label cardPatientName;
        private readonly Label cardPatientID;
        private readonly Label cardPatientDeviceSerial;
        private readonly Label patientRecordName;
        private readonly Label patientRecordID;
        private readonly Label patientRecordDeviceSerial;
        private readonly Label labelInfo;

        public PatientInfo()
        {
            BackColor = Color.White;
            // Columns start at x 10 and 470, with values 120 pixels to the right of their
            // captions, at 130 and 590; rows start at y 45 and are 30 pixels apart.
            labelCard = AddLabel("Card", 10, 10);
            labelPatientRecord = AddLabel("Patient Record", 470, 10);
            AddLabel("Name:", 10, 45);
            AddLabel("Patient ID:", 10, 75);
            AddLabel("Device Serial:", 10, 105);
            labelPatientRecordName = AddLabel("Name:", 470, 45);
            labelPatientRecordPatientID = AddLabel("Patient ID:", 470, 75);
            labelPatientRecordDeviceSerial = AddLabel("Device Serial:", 470, 105);
            // Value labels start empty, which makes AddLabel give them a width of 320 so long
            // values have room.
            cardPatientName = AddLabel(string.Empty, 130, 45);
            cardPatientID = AddLabel(string.Empty, 130, 75);
            cardPatientDeviceSerial = AddLabel(string.Empty, 130, 105);
            patientRecordName = AddLabel(string.Empty, 590, 45);
            patientRecordID = AddLabel(string.Empty, 590, 75);
            patientRecordDeviceSerial = AddLabel(string.Empty, 590, 105);
            // One bold font, derived from the control's font, is shared by both headings.
            labelCard.Font = labelPatientRecord.Font = new Font(Font, FontStyle.Bold);
            // Sits below the three rows, at y 145.
            labelInfo = AddLabel(string.Empty, 10, 145);
            // Widened to 900 by 40 and anchored left and right, so the message stretches with the
            // control.
            labelInfo.Size = new Size(900, 40);
            labelInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelInfo.TextAlign = ContentAlignment.MiddleLeft;
        }

        public string CardPatientName
        {
            get { return cardPatientName.Text; }
            set { cardPatientName.Text = value; }
        }

        public string CardPatientID
        {
            get { return cardPatientID.Text; }
            set { cardPatientID.Text = value; }
        }

        public string CardPatientDeviceSerial
        {
            get { return cardPatientDeviceSerial.Text; }
            set { cardPatientDeviceSerial.Text = value; }
        }

        public string PatientRecordName
        {
            get { return patientRecordName.Text; }
            set { patientRecordName.Text = value; }
        }

        public string PatientRecordID
        {
            get { return patientRecordID.Text; }
            set { patientRecordID.Text = value; }
        }

        public string PatientRecordDeviceSerial
        {
            get { return patientRecordDeviceSerial.Text; }
            set { patientRecordDeviceSerial.Text = value; }
        }

        public string InfoText
        {
            get { return labelInfo.Text; }
            set { labelInfo.Text = value; }
        }

        public Color InfoForeColor
        {
            get { return labelInfo.ForeColor; }
            set { labelInfo.ForeColor = value; }
        }

        public Color InfoBackColor
        {
            get { return labelInfo.BackColor; }
            set { labelInfo.BackColor = value; }
        }

        /// <summary>
        /// Hides or shows only the card column's heading; the card captions stay visible.
        /// </summary>
        public bool LabelCardVisible
        {
            get { return labelCard.Visible; }
            set { labelCard.Visible = value; }
        }

        public bool LabelPatientRecordVisible
        {
            get { return labelPatientRecord.Visible; }
            set { labelPatientRecord.Visible = value; }
        }

        /// <summary>
        /// Hiding a record caption leaves its value label visible.
        /// </summary>
        public bool LabelPatientRecordNameVisible
        {
            get { return labelPatientRecordName.Visible; }
            set { labelPatientRecordName.Visible = value; }
        }

        public bool LabelPatientRecordPatientIDVisible
        {
            get { return labelPatientRecordPatientID.Visible; }
            set { labelPatientRecordPatientID.Visible = value; }
        }

        public bool LabelPatientRecordDeviceSerialVisible
        {
            get { return labelPatientRecordDeviceSerial.Visible; }
            set { labelPatientRecordDeviceSerial.Visible = value; }
        }

        /// <summary>
        /// Creates a label at (x, y), adds it to Controls and returns it. Example: "Name:" has
        /// text, so it gets 115 by 25 and ends at x 125, before the value at 130; an empty label
        /// gets 320 by 25.
        /// </summary>
        private Label AddLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(x, y);
            label.Size = new Size(text.Length == 0 ? 320 : 115, 25);
            // Text longer than the label's width ends in an ellipsis.
            label.AutoEllipsis = true;
            Controls.Add(label);
            return label;
        }
    }
}
