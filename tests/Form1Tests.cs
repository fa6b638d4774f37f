using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using W7CC;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace W7CC.Tests
{
    // Runs against the registry that MONO_REGISTRY_PATH names (HKLM) and the user's HKCU, from
    // which each test first removes the program's settings key.
    public class Form1Tests
    {
        const string Clsid = @"SOFTWARE\Classes\CLSID";

        public Form1Tests()
        {
            Registry.LocalMachine.DeleteSubKeyTree(Clsid, false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\W7CC", false);
        }

        static void Install(string clsid, string name)
        {
            Registry.LocalMachine.CreateSubKey(Clsid + @"\" + clsid).SetValue("", name);
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        static string[] Items(Form form, string name)
        {
            var control = Find<Control>(form, name);
            return (control is ListBox ? ((ListBox)control).Items : (IList)((ComboBox)control).Items).Cast<string>().ToArray();
        }

        [Fact]
        public void Start_ListsTheInstalledDecodersInProbeOrderAndInTheirFormats()
        {
            Install(Form1.XviDid, "XviD MPEG-4 Video Decoder");
            Install(Form1.ffdshowid, "ffdshow Video Decoder");

            using (var form = new Form1())
            {
                Assert.Equal(new[] { "ffdshow 디코더", "XviD 디코더" }, Items(form, "listBox1"));
                Assert.Equal(new[] { "ffdshow 디코더" }, Items(form, "comboBox1"));
                Assert.Equal(new[] { "ffdshow 디코더", "XviD 디코더" }, Items(form, "comboBox2"));
                Assert.Equal(new[] { "ffdshow 디코더" }, Items(form, "comboBox3"));
                Assert.Equal(new[] { "ffdshow 디코더" }, Items(form, "comboBox4"));
            }
        }
    }
}
