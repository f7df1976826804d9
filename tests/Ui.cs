using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PSE.Tests
{
    /// <summary>Drives the program's forms as a user would: clicks, and answers to modal windows.</summary>
    static class Ui
    {
        /// <summary>Connects as Program.Main does; each test class calls it first.</summary>
        public static void Start()
        {
            if (clsStatics._PSEDataContext == null)
                clsStatics._PSEDataContext = new dbPSEDataContext();
        }

        public static dbPSEDataContext Db
        {
            get { return clsStatics._PSEDataContext; }
        }

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        public static void Link(object form, string link)
        {
            LinkLabel l = Get<LinkLabel>(form, link);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(l, new object[] { new LinkLabelLinkClickedEventArgs(l.Links[0]) });
        }

        /// <summary>
        /// Runs act; each modal window it opens is handed to the next answer in turn. Returns the
        /// texts of the message boxes, each answered Yes/OK.
        /// </summary>
        public static List<string> Answer(Action act, params Action<Form>[] dialogs)
        {
            List<string> texts = new List<string>();
            Queue<Action<Form>> next = new Queue<Action<Form>>(dialogs);
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !seen.Contains(f));
                if (top == null)
                    return;
                seen.Add(top);
                FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    texts.Add((string)text.GetValue(top));
                    top.DialogResult = DialogResult.Yes;
                }
                else
                {
                    // Posted, so that the timer still ticks for a message box the answer opens.
                    Action<Form> answer = next.Dequeue();
                    top.BeginInvoke((Action)(() => answer(top)));
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Empty(next);
            return texts;
        }

        /// <summary>A group of its own for a test, registered through the data context.</summary>
        public static tblGroup NewGroup()
        {
            string name = "G" + Guid.NewGuid().ToString("N");
            Db.ExecuteCommand("INSERT INTO tblGroup (Name) VALUES ({0})", name);
            return Db.tblGroups.Single(t => t.Name == name);
        }

        /// <summary>Copies of the three-page test PDF under the given names, in a new folder.</summary>
        public static List<string> Pdfs(params string[] names)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            List<string> files = names.Select(n => Path.Combine(dir, n + ".pdf")).ToList();
            foreach (string f in files)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "three.pdf"), f);
            return files;
        }
    }
}
