using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win.UltraWinTabControl;
using Obtedex.EncoreBasic.DataCardUtilitiesView;
using Obtedex.EncoreBasic.DataCardUtilitiesViewInterface;
using Obtedex.EncoreBasic.InfrastructureView;
using Xunit;

// The view, its controller events and its message boxes all run on the one test thread.
[assembly: CollectionBehavior(DisableTestParallelization = true, MaxParallelThreads = 1)]

/// <summary>
/// Opens the real view on a media folder of two empty readers and a patient file of its own, as the
/// test's App.config names them, and drives it as a user does.
/// </summary>
public abstract class ViewTest : IDisposable
{
    protected static readonly string Media = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "media");
    protected static readonly string PatientFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "patients.xml");
    protected static readonly Guid Smith = new Guid("11111111-1111-1111-1111-111111111111");
    protected static readonly Guid Jones = new Guid("22222222-2222-2222-2222-222222222222");
    protected static readonly DataCardUtilTabs[] AllTabs = (DataCardUtilTabs[])Enum.GetValues(typeof(DataCardUtilTabs));
    protected static readonly Guid Serialless = new Guid("55555555-5555-5555-5555-555555555555");

    protected DataCardUtilsView View;
    protected readonly List<string> DialogTitles = new List<string>();
    private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer();

    protected ViewTest()
    {
        if (Directory.Exists(Media))
            Directory.Delete(Media, true);
        Directory.CreateDirectory(Path.Combine(Media, "Reader1"));
        Directory.CreateDirectory(Path.Combine(Media, "Reader2"));
        new XElement("Patients",
            Patient(Smith, "P-100", "Ann Smith", "DSN-100", new XElement("Prescription", "Pressure 10"), new XElement("Messages", "Bring the mask")),
            Patient(Jones, "P-200", "Bob Jones", "DSN-200"),
            Patient(new Guid("33333333-3333-3333-3333-333333333333"), "P-300", "Cy Twin", "DSN-300"),
            Patient(new Guid("44444444-4444-4444-4444-444444444444"), "P-301", "Di Twin", "DSN-300"),
            Patient(Serialless, "P-500", "Ed Serialless", null)).Save(PatientFile);
        // Lets the readers' watch see the new folder before a test puts cards in.
        Pump(600);
    }

    public void Dispose()
    {
        answerer.Dispose();
        if (!View.IsDisposed)
            Click("buttonExit");
    }

    protected static XElement Patient(Guid guid, string id, string name, string deviceSerial, params object[] content)
    {
        return new XElement("Patient", new XAttribute("Guid", guid), new XAttribute("PatientID", id), new XAttribute("Name", name),
            deviceSerial == null ? null : new XAttribute("DeviceSerial", deviceSerial), content);
    }

    /// <summary>An initialized card; a null DSN leaves it off, and the records are the device's therapy data.</summary>
    protected static XElement Card(string deviceSerial, string patientId, string patientName, params string[] records)
    {
        return new XElement("Card", new XAttribute("SmartCard", false), new XAttribute("DeviceID", 64),
            deviceSerial == null ? null : new XAttribute("DeviceSerial", deviceSerial),
            patientId == null ? null : new XAttribute("PatientID", patientId),
            patientName == null ? null : new XAttribute("PatientName", patientName),
            records.Length == 0 ? null : new XElement("Therapy", records.Select(day => new XElement("Record", new XAttribute("Day", day)))));
    }

    /// <summary>Puts the card in and lets the readers' watch see it, so that its event comes before the test goes on.</summary>
    protected static void PutCard(string reader, XElement card)
    {
        card.Save(Path.Combine(Media, reader, "card.xml"));
        Pump(600);
    }

    protected static void TakeCard(string reader)
    {
        File.Delete(Path.Combine(Media, reader, "card.xml"));
    }

    protected static XElement ReadCard(string reader)
    {
        return XElement.Load(Path.Combine(Media, reader, "card.xml"));
    }

    protected static XElement ReadPatient(Guid guid)
    {
        return XElement.Load(PatientFile).Elements("Patient").Single(patient => (Guid)patient.Attribute("Guid") == guid);
    }

    protected void Open(Guid patientGuid, params DataCardUtilTabs[] tabs)
    {
        View = patientGuid == Guid.Empty ? new DataCardUtilsView(tabs) : new DataCardUtilsView(patientGuid, tabs);
        View.Show();
        Pump(200);
    }

    protected T Get<T>(string field)
    {
        return (T)typeof(DataCardUtilsView).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(View);
    }

    protected PatientInfo Panel(string field)
    {
        return Get<PatientInfo>(field);
    }

    /// <summary>Selects the tab as a click on its header does.</summary>
    protected void SelectTab(string tabPage)
    {
        Get<UltraTabControl>("tabMain").SelectedTab = Get<UltraTabPageControl>(tabPage).Tab;
        Pump(50);
    }

    protected void Click(string button)
    {
        Get<Button>(button).PerformClick();
        Pump(50);
    }

    /// <summary>Answers the next message boxes, in turn, with the given buttons.</summary>
    protected void AnswerDialogs(params DialogResult[] answers)
    {
        Queue<DialogResult> queue = new Queue<DialogResult>(answers);
        answerer.Interval = 100;
        answerer.Tick += delegate
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
            if (dialog == null || queue.Count == 0)
                return;
            DialogTitles.Add(dialog.Text);
            dialog.DialogResult = queue.Dequeue();
        };
        answerer.Start();
    }

    protected static void Pump(int milliseconds)
    {
        Stopwatch watch = Stopwatch.StartNew();
        do
        {
            Application.DoEvents();
            Thread.Sleep(10);
        } while (watch.ElapsedMilliseconds < milliseconds);
    }

    /// <summary>Lets the view handle its events until the condition holds (the readers are watched every half second).</summary>
    protected static void WaitFor(Func<bool> condition)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition() && watch.ElapsedMilliseconds < 5000)
            Pump(20);
        Assert.True(condition());
    }
}
