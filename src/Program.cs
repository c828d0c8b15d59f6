using System;
using System.Linq;
using System.Windows.Forms;

using Obtedex.EncoreBasic.DataCardUtilitiesViewInterface;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.Utilities;

namespace Obtedex.EncoreBasic.DataCardUtilitiesView
{
    /// <summary>
    /// Starts the Data Card Utilities. It also stands for the main window: it writes the info messages
    /// and the patients to refresh that the dialog raises to standard output.
    /// </summary>
    public static class Program
    {
        /// <param name="args">An optional patient GUID, then the names of the tabs to show (all when none is named).</param>
        [STAThread]
        public static void Main(string[] args)
        {
            EventManager.DisplayInfoMessage += delegate(object sender, InfoMessageEventArgs e) { Console.WriteLine(e.InfoMessageData.InfoText); };
            EventManager.PatientCallOutDataChanged += delegate(object sender, DisplayPatientEventArgs e) { Console.WriteLine("Refresh patient " + e.PatientGuid); };

            Guid patientGuid = Guid.Empty;
            bool patientContext = args.Length > 0 && Guid.TryParse(args[0], out patientGuid);
            string[] tabNames = args.Skip(patientContext ? 1 : 0).ToArray();
            DataCardUtilTabs[] tabs = tabNames.Length == 0
                ? (DataCardUtilTabs[])Enum.GetValues(typeof(DataCardUtilTabs))
                : tabNames.Select(name => (DataCardUtilTabs)Enum.Parse(typeof(DataCardUtilTabs), name)).ToArray();

            Application.Run(patientContext ? new DataCardUtilsView(patientGuid, tabs) : new DataCardUtilsView(tabs));
        }
    }
}
