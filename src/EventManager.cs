/*
 * Static events let a view reach the main window without holding a reference to it: the view calls
 * a Raise method, which invokes every subscribed handler. With no subscriber, the Raise methods do
 * nothing.
 */
using System;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;

namespace Obtedex.EncoreBasic.Infrastructure.Utilities
{
    /// <summary>
    /// The events by which views tell the main window what happened.
    /// </summary>
    public static class EventManager
    {
        public static event EventHandler<InfoMessageEventArgs> DisplayInfoMessage;

        public static event EventHandler<DisplayPatientEventArgs> PatientCallOutDataChanged;

        public static void RaiseDisplayInfoMessage(object sender, InfoMessageEventArgs e)
        {
            if (DisplayInfoMessage != null)
                DisplayInfoMessage(sender, e);
        }

        public static void RaisePatientCallOutDataChanged(object sender, DisplayPatientEventArgs e)
        {
            if (PatientCallOutDataChanged != null)
                PatientCallOutDataChanged(sender, e);
        }
    }
}
