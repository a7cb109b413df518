using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Act.UI;
using ACT_RecycleBin;
using ACT_RecycleBin.BusinessRules;
using Ixleria.Configuration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test gets contacts of its own and an empty settings file in a folder of the tests' own,
    /// never the user's.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected const string Contacts =
            "Name,Company,Phone,Recycled On,Recycled By\n" +
            "Alice Archer,Archer Joinery,01632 960001,,\n" +
            "Bob Baker,Baker Bakeries,01632 960002,,\n" +
            "Carol Carter,Carter Logistics,01632 960003,2026-12-01 09:30,Pat\n";

        protected readonly string folder = Path.Combine(Path.GetTempPath(), "recycle-bin-tests-" + Guid.NewGuid());

        protected TestBase()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            Assert.StartsWith(folder, Settings.FilePath);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Close();
            Directory.Delete(folder, true);
        }

        protected ActApplication NewApplication()
        {
            string csv = Path.Combine(folder, "contacts.csv");
            File.WriteAllText(csv, Contacts);
            return new ActApplication(csv);
        }

        /// <summary>The host with the plug-in loaded, a user logged on and its window shown, as the example starts it.</summary>
        protected ActApplication StartExample(out IPlugin plugin)
        {
            ActApplication application = NewApplication();
            plugin = new InitialiseMenu();
            plugin.OnLoad(application);
            application.Logon("Tess");
            application.Explorer.Show();
            return application;
        }

        protected static void ChooseRecycleBinFields()
        {
            Preferences.DateAddedFieldName = "Recycled On";
            Preferences.AddedByFieldName = "Recycled By";
        }

        /// <summary>Runs act on the next modal dialog once it shows; act must close it. Dispose the
        /// timer returned when no dialog may show.</summary>
        protected static Timer OnNextDialog(Action<Form> act)
        {
            Form before = Form.ActiveForm;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && form.Visible);
                if (dialog == null || dialog == before)
                    return;
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>The text of the message box that action shows, closing it; null when none shows.</summary>
        protected static string MessageShownBy(Action action)
        {
            string text = null;
            using (OnNextDialog(box =>
            {
                // Mono's message box paints its text from a field rather than a label
                text = string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(field => field.FieldType == typeof(string)).Select(field => field.GetValue(box)));
                box.Close();
            }))
            {
                action();
            }
            return text;
        }

        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected static void Click(Form form, string buttonName)
        {
            Field<Button>(form, buttonName).PerformClick();
        }
    }
}
