/*
 * Carries a patient's GUID, set once at construction, for the patient events that EventManager
 * raises.
 */
using System;

namespace Obtedex.EncoreBasic.Infrastructure.DataContainers
{
    public class DisplayPatientEventArgs : EventArgs
    {
        public DisplayPatientEventArgs(Guid patientGuid)
        {
            PatientGuid = patientGuid;
        }

        public Guid PatientGuid { get; private set; }
    }
}
