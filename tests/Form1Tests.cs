/*
 * Drives Form1 through its controls and checks what it writes to the registry. Each test seeds
 * decoder CLSID entries under HKLM, builds a form, makes choices through Find and Choose, and
 * reads the results back with Value. AnswerBoxes wraps actions that may open message boxes, closes
 * each box with OK and counts them. Tests run one at a time because they share the same registry
 * keys and the application's open forms.
 */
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
    // Runs against the registry that MONO_REGISTRY_PATH names (HKLM) and the user's HKCU. Each
    // test starts with empty decoder, Preferred and Media Center keys and no settings key.
    public class Form1Tests
    {
        const string Clsid = @"SOFTWARE\Classes\CLSID";
        const string Preferred = @"SOFTWARE\Microsoft\DirectShow\Preferred";
        const string MediaCenter = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Decoder";
        const string Settings = @"Software\W7CC";
        const string Avc1 = "{31435641-0000-0010-8000-00AA00389B71}";
        const string Mpeg2Video = "{E06D8026-DB46-11CF-B4D1-00805F6CBBEA}";
        /// <summary>
        /// One MPEG-4 choice writes all three of these subtype values together, and ReadResetValues
        /// reads them after Avc1 and Mpeg2Video.
        /// </summary>
        static readonly string[] Mpeg4Subtypes = { "{5634504D-0000-0010-8000-00AA00389B71}", "{64697678-0000-0010-8000-00AA00389B71}", "{44495658-0000-0010-8000-00AA00389B71}" };

        public Form1Tests()
        {
            // Takes the quit message that an earlier test's Application.Exit left, which would
            // otherwise close this test's first message box at once.
            Application.DoEvents();
            foreach (string key in new[] { Clsid, Preferred, MediaCenter })
            {
                // The false argument lets a missing key pass without an exception, so the first
                // test on a clean registry works too.
                Registry.LocalMachine.DeleteSubKeyTree(key, false);
                Registry.LocalMachine.CreateSubKey(key);
            }
            // Settings is only deleted, not recreated, so every form starts with no saved choices
            // and its absence after Remove means something.
            Registry.CurrentUser.DeleteSubKeyTree(Settings, false);
        }

        static void Install(string clsid, string name)
        {
            Registry.LocalMachine.CreateSubKey(Clsid + @"\" + clsid).SetValue("", name);
        }

        static void InstallAll()
        {
            // GetFields without flags returns only public fields, and IsLiteral keeps the
            // constants; each must be a string CLSID or the cast throws, and its field name
            // becomes the registered name.
            foreach (var field in typeof(Form1).GetFields().Where(f => f.IsLiteral))
                Install((string)field.GetValue(null), field.Name);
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

        // Runs the action while a timer answers OK to each message box that it opens; returns
        // how many there were.
        static int AnswerBoxes(Action action)
        {
            int boxes = 0;
            using (var timer = new Timer { Interval = 100 })
            {
                // A modal form whose DialogResult is still None is an unanswered box; setting
                // DialogResult closes it, and the None check keeps a box that has not closed yet
                // from being counted twice.
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.DialogResult == DialogResult.None);
                    if (box != null)
                    {
                        box.DialogResult = DialogResult.OK;
                        boxes++;
                    }
                };
                // This timer ticks only while messages are pumped, which happens inside each box's
                // modal loop while action is still running; disposing it at the end stops further
                // answers.
                timer.Start();
                action();
            }
            return boxes;
        }

        // Shows a new Form1, which runs Form1_Load, and fails on any message box.
        static Form1 Start()
        {
            var form = new Form1();
            Assert.Equal(0, AnswerBoxes(form.Show));
            return form;
        }

        static void Choose(Form form, string combo, string item)
        {
            // Setting SelectedItem runs the selection handler before it returns, so whatever the
            // handler writes is in place when the caller's assertions read it.
            Assert.Equal(0, AnswerBoxes(() => Find<ComboBox>(form, combo).SelectedItem = item));
        }

        static object Value(RegistryKey hive, string key, string name)
        {
            return hive.OpenSubKey(key).GetValue(name);
        }

        // Reads what the reset sets in a new AppDomain, which reads the registry files: this one
        // keeps the keys that it has opened in memory and does not see another process's writes.
        static object[] ReadResetValues()
        {
            var domain = AppDomain.CreateDomain("fresh", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // The result holds ten values in order: the five Preferred subtypes (Avc1,
                // Mpeg2Video, then Mpeg4Subtypes), the Media Center CLSID and the four settings
                // codes, all strings or ints that cross the domain boundary through SetData.
                domain.DoCallBack(() => AppDomain.CurrentDomain.SetData("values", new[] { Avc1, Mpeg2Video }.Concat(Mpeg4Subtypes)
                    .Select(subtype => Value(Registry.LocalMachine, Preferred, subtype))
                    .Concat(new[] { Value(Registry.LocalMachine, MediaCenter, "PreferredMPEG2VideoDecoderCLSID") })
                    .Concat(new[] { "h264Decoder", "mpeg4Decoder", "mpeg2Decoder", "mcDecoder" }.Select(code => Value(Registry.CurrentUser, Settings, code)))
                    .ToArray()));
                return (object[])domain.GetData("values");
            }
            finally
            {
                // Unloading in finally keeps each poll from leaving a domain behind, even when a
                // read throws.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void Start_ListsTheInstalledDecodersInProbeOrderAndInTheirFormats()
        {
            Install(Form1.XviDid, "XviD MPEG-4 Video Decoder");
            Install(Form1.ffdshowid, "ffdshow Video Decoder");

            using (var form = new Form1())
            {
                // The form is never shown, so these lists are filled at construction; ffdshow
                // comes first although XviD was installed first, so the order does not follow
                // installation.
                Assert.Equal(new[] { "ffdshow 디코더", "XviD 디코더" }, Items(form, "listBox1"));
                Assert.Equal(new[] { "ffdshow 디코더" }, Items(form, "comboBox1"));
                Assert.Equal(new[] { "ffdshow 디코더", "XviD 디코더" }, Items(form, "comboBox2"));
                Assert.Equal(new[] { "ffdshow 디코더" }, Items(form, "comboBox3"));
                Assert.Equal(new[] { "ffdshow 디코더" }, Items(form, "comboBox4"));
                Assert.Equal("XviD MPEG-4 Video Decoder", form.XviD);
            }
        }

        [Fact]
        public void Start_WithNoDecoderSaysSoAndQuits()
        {
            var form = new Form1();
            Assert.Equal(1, AnswerBoxes(form.Show));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ChooseH264_DivXH264WritesItsOwnClsid()
        {
            InstallAll();
            using (var form = Start())
            {
                Choose(form, "comboBox1", "DivX H.264 디코더");
                Assert.Equal(Form1.DivXH264id, Value(Registry.LocalMachine, Preferred, Avc1));
                Assert.Equal(1, Value(Registry.CurrentUser, Settings, "h264Decoder"));
            }
        }

        [Fact]
        public void ChooseMpeg4_WritesAllThreeSubtypes()
        {
            InstallAll();
            using (var form = Start())
            {
                Choose(form, "comboBox2", "MPC 비디오 디코더");
                foreach (string subtype in Mpeg4Subtypes)
                    Assert.Equal(Form1.MPCVideoDecid, Value(Registry.LocalMachine, Preferred, subtype));
                Assert.Equal(4, Value(Registry.CurrentUser, Settings, "mpeg4Decoder"));
            }
        }

        [Fact]
        public void ChooseDvdMpeg2()
        {
            InstallAll();
            using (var form = Start())
            {
                Choose(form, "comboBox3", "Gabest MPEG2 디코더");
                Assert.Equal(Form1.GabestMPEG2id, Value(Registry.LocalMachine, Preferred, Mpeg2Video));
                Assert.Equal(1, Value(Registry.CurrentUser, Settings, "mpeg2Decoder"));
            }
        }

        [Fact]
        public void ChooseMediaCenterMpeg2()
        {
            InstallAll();
            using (var form = Start())
            {
                Choose(form, "comboBox4", "Cyberlink MPEG2 디코더");
                Assert.Equal(Form1.CyberLinkVideoid, Value(Registry.LocalMachine, MediaCenter, "PreferredMPEG2VideoDecoderCLSID"));
                Assert.Equal(2, Value(Registry.CurrentUser, Settings, "mcDecoder"));
            }
        }

        [Fact]
        public void Restore_TheNextStartShowsTheSavedChoices()
        {
            InstallAll();
            // Entries follow comboBox order 1 to 4; the last differs from the item in
            // ChooseMediaCenterMpeg2 only by its suffix, so the restore must tell the two apart.
            var chosen = new[] { "DivX H.264 디코더", "MPC 비디오 디코더", "Gabest MPEG2 디코더", "Cyberlink MPEG2 디코더 (PDVD7)" };
            using (var form = Start())
                for (int i = 0; i < 4; i++)
                    Choose(form, "comboBox" + (i + 1), chosen[i]);

            // The first form is disposed before this one starts, so these selections can only come
            // from the saved settings.
            using (var form = Start())
                Assert.Equal(chosen, Enumerable.Range(1, 4).Select(i => Find<ComboBox>(form, "comboBox" + i).SelectedItem));
        }

        [Fact]
        public void Remove_DeletesTheSettingsKey()
        {
            InstallAll();
            using (var form = Start())
            {
                Assert.Equal(2, AnswerBoxes(Find<Button>(form, "button3").PerformClick));
                Assert.Null(Registry.CurrentUser.OpenSubKey(Settings));
            }
        }

        [Fact]
        public void Reset_ImportsWindowsDefaults()
        {
            const string Dtv = "{212690FB-83E5-4526-8FD7-74478B7939CD}", Mpeg4s = "{2A11BAE2-FE6E-4249-864B-9E9ED6E8DBC2}";
            // Ten values in ReadResetValues order: Dtv for Avc1 and Mpeg2Video, Mpeg4s for the
            // three MPEG-4 subtypes, Dtv for Media Center, and 0 for each of the four settings
            // codes.
            var defaults = new object[] { Dtv, Dtv, Mpeg4s, Mpeg4s, Mpeg4s, Dtv, 0, 0, 0, 0 };
            InstallAll();
            using (var form = Start())
            {
                // Choosing ffdshow everywhere makes every value differ from the defaults, so the
                // test passes only if the import really overwrites them.
                for (int i = 1; i <= 4; i++)
                    Choose(form, "comboBox" + i, "ffdshow 디코더");
                // Writes this process's choices to the files now, or their delayed write would
                // come after the import and undo it.
                foreach (var key in new[] { Registry.LocalMachine.OpenSubKey(Preferred), Registry.LocalMachine.OpenSubKey(MediaCenter), Registry.CurrentUser.OpenSubKey(Settings) })
                    key.Flush();
                // Relative paths resolved from here on point at the directory holding the test
                // assemblies.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

                Assert.Equal(2, AnswerBoxes(Find<Button>(form, "button1").PerformClick));
                object[] values = ReadResetValues();
                // The import reaches the files from outside this process, so reads repeat every
                // 500 ms up to 40 more times, about 20 seconds, before the final assertion.
                for (int tries = 0; tries < 40 && !values.SequenceEqual(defaults); tries++)
                {
                    System.Threading.Thread.Sleep(500);
                    values = ReadResetValues();
                }
                Assert.Equal(defaults, values);
            }
        }

        [Fact]
        public void Quit_ClosesTheWindow()
        {
            InstallAll();
            var form = Start();
            // Clicks without AnswerBoxes, so any box opened here would stay unanswered and block
            // the test.
            Find<Button>(form, "button2").PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
