/*
 * Lets the user choose which installed DirectShow decoder Windows prefers for H.264, MPEG-4,
 * MPEG-2 and Media Center MPEG-2 video, and remembers each choice as a small numeric code under
 * HKCU. The constructor probes HKLM for each known decoder CLSID and fills listBox1 and the four
 * combo boxes with the labels of the decoders it finds. Form1_Load then makes sure the HKCU key
 * exists, reads the four saved codes and selects the matching labels. Those selections fire the
 * SelectedIndexChanged handlers, which write the codes back and write the CLSIDs into HKLM again.
 * The label strings tie all methods together: the probes add them, Load looks them up, and the
 * handlers and the double-click handler compare against them, so a label must be spelled the same
 * in every place.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace W7CC
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// CLSIDs of the supported decoders. The constructor probes them and the handlers write
        /// them into the registry.
        /// </summary>
        public const string CoreAVCid = "{09571A4B-F1FE-4C60-9760-DE6D310C7C31}";
        public const string MPCVideoDecid = "{008BAC12-FBAF-497B-9670-BC6F6FBAE2C4}";
        public const string ffdshowid = "{04FE9017-F873-410E-871E-AB91661A4EF7}";
        public const string CyberLinkVideoid = "{3AC8EA8C-990A-424A-BD7B-D5B57A9DEB83}";
        public const string DivXDecid = "{78766964-0000-0010-8000-00AA00389B71}";
        public const string CyberLinkH264id = "{C16541FF-49ED-4DEA-9126-862F57722E31}";
        public const string DivXH264id = "{6F513D27-97C3-453C-87FE-B24AE50B1601}";
        public const string GabestMPEG2id = "{39F498AF-1A09-4275-B193-673B0BA3D478}";
        public const string XviDid = "{64697678-0000-0010-8000-00AA00389B71}";
        /// <summary>
        /// The two _7 constants are separate CLSIDs with their own labels ending in "(PDVD7)". Each
        /// is probed, listed and written on its own, so both variants can appear side by side with
        /// the entries for the plain CLSIDs.
        /// </summary>
        public const string CyberLinkH264id_7 = "{F2E3D920-0F9B-4319-BE87-EB94CCEB6C09}";
        public const string CyberLinkVideoid_7 = "{8ACD52ED-9C2D-4008-9129-DCE955D86065}";

        /// <summary>
        /// Relative key path under HKCU: the combo handlers save their codes there and button3
        /// deletes it. Registry names ignore case, so it matches the Software\W7CC key that
        /// Form1_Load uses.
        /// </summary>
        public string regPath = @"SOFTWARE\W7CC";

        /// <summary>
        /// Each field holds the default value of its probed CLSID key, or null when the probe
        /// failed. The handlers write the constants, not these strings, so these fields only record
        /// what the probe found.
        /// </summary>
        public string CoreAVC;
        public string MPCVideoDec;
        public string ffdshow;
        public string CyberLinkVideo;
        public string DivXDec;
        public string CyberLinkH264;
        public string DivXH264;
        public string GabestMPEG2;
        public string XviD;
        public string CyberLinkVideo_7;
        public string CyberLinkH264_7;
        public string decID;

        /// <summary>
        /// Must call InitializeComponent first so that listBox1 and the combos exist before items
        /// are added. Each probe has its own try, so a failing probe never stops the ones after it.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Probe pattern, repeated for every constant: open HKLM\SOFTWARE\Classes\CLSID\{id}
            // with write access and read its default value. A missing key makes OpenSubKey return
            // null, and the chained GetValue then throws. Opening for write without enough rights
            // also throws. Either way the catch sets the field to null and adds no item.
            try
            {
                if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + CoreAVCid, true).GetValue("").ToString() == null)
                {
                    CoreAVC = null;
                }
                else
                {
                    // Reads the default value a second time to keep it. The label added below is
                    // what the rest of the form matches on, not this value.
                    CoreAVC = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + CoreAVCid, true).GetValue("").ToString();
                    // The label goes to listBox1 and to each combo for a category the decoder
                    // serves; for this decoder that is only the H.264 combo. Items appear in probe
                    // order. For example, if only the second and third probes succeed, comboBox1
                    // holds their labels at indices 0 and 1. Load restores by label, not by index,
                    // so reordering the probes does not change which item gets selected.
                    listBox1.Items.Add(@"CoreAVC H.264 디코더");
                    comboBox1.Items.Add(@"CoreAVC H.264 디코더");
                }
            }
            catch { CoreAVC = null; }

            try
            {
                if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + MPCVideoDecid, true).GetValue("").ToString() == null)
                {
                    MPCVideoDec = null;
                }
                else
                {
                    MPCVideoDec = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + MPCVideoDecid, true).GetValue("").ToString();
                    listBox1.Items.Add(@"MPC 비디오 디코더");
                    comboBox1.Items.Add(@"MPC 비디오 디코더");
                    // This decoder is offered for H.264 and MPEG-4, so its label goes into
                    // comboBox1 and comboBox2.
                    comboBox2.Items.Add(@"MPC 비디오 디코더");
                }
            }
            catch { MPCVideoDec = null; }

            try
            {
                if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + ffdshowid, true).GetValue("").ToString() == null)
                {
                    ffdshow = null;
                }
                else
                {
                    ffdshow = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + ffdshowid, true).GetValue("").ToString();
                    // The only decoder offered in all four combos, so its label can be selected
                    // for every category.
                    listBox1.Items.Add(@"ffdshow 디코더");
                    comboBox1.Items.Add(@"ffdshow 디코더");
                    comboBox2.Items.Add(@"ffdshow 디코더");
                    comboBox3.Items.Add(@"ffdshow 디코더");
                    comboBox4.Items.Add(@"ffdshow 디코더"); 
                }
            }
            catch { ffdshow = null; }
            
            try
            {
                if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + CyberLinkVideoid, true).GetValue("").ToString() == null)
                {
                    CyberLinkVideo = null;
                }
                else
                {
                    CyberLinkVideo = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + CyberLinkVideoid, true).GetValue("").ToString();
                    listBox1.Items.Add(@"Cyberlink MPEG2 디코더");
                    // Offered for both MPEG-2 combos: the DirectShow one (comboBox3) and the Media
                    // Center one (comboBox4).
                    comboBox3.Items.Add(@"Cyberlink MPEG2 디코더");
                    comboBox4.Items.Add(@"Cyberlink MPEG2 디코더"); 
                }
            }
            catch { CyberLinkVideo = null; }

            try
            {
                if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + DivXDecid, true).GetValue("").ToString() == null)
                {
                    DivXDec = null;
                }
                else
                {
                    DivXDec = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + DivXDecid, true).GetValue("").ToString();
                    listBox1.Items.Add(@"DivX 디코더");
                    comboBox2.Items.Add(@"DivX 디코더");
                }
            }
            catch { DivXDec = null; }

            try
            {
                if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + CyberLinkH264id, true).GetValue("").ToString() == null)
                {
                    CyberLinkH264 = null;
                }
                else
                {
                    CyberLinkH264 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + CyberLinkH264id, true).GetValue("").ToString();
                    listBox1.Items.Add(@"Cyberlink H264 디코더");
                    comboBox1.Items.Add(@"Cyberlink H264 디코더");
                }
            }
            catch { CyberLinkH264 = null; }

            try
            {
                if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + DivXH264id, true).GetValue("").ToString() == null)
                {
                    DivXH264 = null;
                }
                else
                {
                    DivXH264 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + DivXH264id, true).GetValue("").ToString();
                    listBox1.Items.Add(@"DivX H.264 디코더");
                    comboBox1.Items.Add(@"DivX H.264 디코더");
                }
            }
            catch { DivXH264 = null; }

            try
            {
                if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + GabestMPEG2id, true).GetValue("").ToString() == null)
                {
                    GabestMPEG2 = null;
                }
                else
                {
                    GabestMPEG2 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + GabestMPEG2id, true).GetValue("").ToString();
                    listBox1.Items.Add(@"Gabest MPEG2 디코더");
                    comboBox3.Items.Add(@"Gabest MPEG2 디코더");
                    comboBox4.Items.Add(@"Gabest MPEG2 디코더");
                }
            }
            catch { GabestMPEG2 = null; }

            try
            {
                if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + XviDid, true).GetValue("").ToString() == null)
                {
                    XviD = null;
                }
                else
                {
                    XviD = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + XviDid, true).GetValue("").ToString();
                    listBox1.Items.Add(@"XviD 디코더");
                    comboBox2.Items.Add(@"XviD 디코더");
                }
            }
            catch { XviD = null; }

            try
            {
                if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + CyberLinkH264id_7, true).GetValue("").ToString() == null)
                {
                    CyberLinkH264_7 = null;
                }
                else
                {
                    CyberLinkH264_7 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + CyberLinkH264id_7, true).GetValue("").ToString();
                    // A separate label for the _7 H.264 CLSID. comboBox1 can hold this entry and
                    // the plain H.264 entry of the same family at the same time.
                    listBox1.Items.Add(@"Cyberlink H264 디코더 (PDVD7)");
                    comboBox1.Items.Add(@"Cyberlink H264 디코더 (PDVD7)");
                }
            }
            catch { CyberLinkH264_7 = null; }

            try
            {
                if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + CyberLinkVideoid_7, true).GetValue("").ToString() == null)
                {
                    CyberLinkVideo_7 = null;
                }
                else
                {
                    CyberLinkVideo_7 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + CyberLinkVideoid_7, true).GetValue("").ToString();
                    listBox1.Items.Add(@"Cyberlink MPEG2 디코더 (PDVD7)");
                    comboBox3.Items.Add(@"Cyberlink MPEG2 디코더 (PDVD7)");
                    comboBox4.Items.Add(@"Cyberlink MPEG2 디코더 (PDVD7)"); 
                }
            }
            catch { CyberLinkVideo_7 = null; }
        }

        /// <summary>
        /// Depends on the constructor's items: it selects entries by label and needs listBox1 to be
        /// non-empty. Selecting the combo entries here also pushes the saved preferences into HKLM
        /// again through the handlers.
        /// </summary>
        public void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // Starts subinacl.exe from the current working directory so that the
                // Administrators group owns the DirectShow Preferred key and has full control of
                // it, which the handlers need before they can write there. Process.Start does not
                // wait for it to finish. A missing file or a failed start is caught and ignored.
                System.Diagnostics.Process.Start(System.Environment.CurrentDirectory + @"\subinacl.exe", @" /subkeyreg ""HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\DirectShow\Preferred"" /setowner=Administrators /grant=Administrators=f");
            }
            catch { }

            try
            {
                // Setting index 0 on an empty list throws ArgumentOutOfRangeException. This is how
                // the form detects the case where no probe succeeded.
                listBox1.SelectedIndex = 0;
            }
            catch
            {
                MessageBox.Show("지원가능한 디코더가 설치되어있지 않습니다." + Environment.NewLine + "프로그램을 종료합니다.");
                Application.Exit();
            }

            // On first run the key is absent, so it is created with all four codes set to 0, which
            // means no choice has been saved.
            RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\W7CC", true);

            if (rk == null)
            {
                rk = Registry.CurrentUser.CreateSubKey(@"Software\W7CC", RegistryKeyPermissionCheck.ReadWriteSubTree);
                rk.SetValue("h264Decoder", 0, RegistryValueKind.DWord);
                rk.SetValue("mpeg4Decoder", 0, RegistryValueKind.DWord);
                rk.SetValue("mpeg2Decoder", 0, RegistryValueKind.DWord);
                rk.SetValue("mcDecoder", 0, RegistryValueKind.DWord);
            }

            // Closes the writable handle and reopens the key read-only for the reads below.
            rk.Close();

            rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\W7CC", RegistryKeyPermissionCheck.ReadSubTree);

            // The int casts need each value to be stored as a DWord, as created above or as
            // written by the handlers, which pass int values to SetValue.
            int h264Value = (int)rk.GetValue("h264Decoder");
            int mpeg4Value = (int)rk.GetValue("mpeg4Decoder");
            int mpeg2Value = (int)rk.GetValue("mpeg2Decoder");
            int mcValue = (int)rk.GetValue("mcDecoder");
            rk.Close();

            // Codes 1 to 6 must stay in step with the codes written by
            // comboBox1_SelectedIndexChanged. For example, a stored 3 looks up that label; if it
            // is found at index 2, the handler runs and writes 3 and the matching CLSID again. If
            // the label is not in the list, IndexOf returns -1 and the combo stays unselected. A
            // code of 0, or any code not listed, selects nothing.
            if (h264Value == 1)
            {
                comboBox1.SelectedIndex = comboBox1.Items.IndexOf("DivX H.264 디코더");
            }
            else if (h264Value == 2)
            {
                comboBox1.SelectedIndex = comboBox1.Items.IndexOf("Cyberlink H264 디코더");
            }
            else if (h264Value == 3)
            {
                comboBox1.SelectedIndex = comboBox1.Items.IndexOf("ffdshow 디코더");
            }
            else if (h264Value == 4)
            {
                comboBox1.SelectedIndex = comboBox1.Items.IndexOf("MPC 비디오 디코더");
            }
            else if (h264Value == 5)
            {
                comboBox1.SelectedIndex = comboBox1.Items.IndexOf("CoreAVC H.264 디코더");
            }
            else if (h264Value == 6)
            {
                comboBox1.SelectedIndex = comboBox1.Items.IndexOf("Cyberlink H264 디코더 (PDVD7)");
            }

            // Codes 1 to 4 mirror those written by comboBox2_SelectedIndexChanged. A selection
            // found here fires that handler and rewrites all three of its HKLM values.
            if (mpeg4Value == 1)
            {
                comboBox2.SelectedIndex = comboBox2.Items.IndexOf("XviD 디코더");
            }
            else if (mpeg4Value == 2)
            {
                comboBox2.SelectedIndex = comboBox2.Items.IndexOf("DivX 디코더");
            }
            else if (mpeg4Value == 3)
            {
                comboBox2.SelectedIndex = comboBox2.Items.IndexOf("ffdshow 디코더");
            }
            else if (mpeg4Value == 4)
            {
                comboBox2.SelectedIndex = comboBox2.Items.IndexOf("MPC 비디오 디코더");
            }

            // Codes 1 to 4 mirror those written by comboBox3_SelectedIndexChanged.
            if (mpeg2Value == 1)
            {
                comboBox3.SelectedIndex = comboBox3.Items.IndexOf("Gabest MPEG2 디코더");
            }
            else if (mpeg2Value == 2)
            {
                comboBox3.SelectedIndex = comboBox3.Items.IndexOf("Cyberlink MPEG2 디코더");
            }
            else if (mpeg2Value == 3)
            {
                comboBox3.SelectedIndex = comboBox3.Items.IndexOf("ffdshow 디코더");
            }
            else if (mpeg2Value == 4)
            {
                comboBox3.SelectedIndex = comboBox3.Items.IndexOf("Cyberlink MPEG2 디코더 (PDVD7)");
            }

            // Codes 1 to 4 mirror those written by comboBox4_SelectedIndexChanged. The labels
            // match comboBox3's, but the codes are stored under mcDecoder.
            if (mcValue == 1)
            {
                comboBox4.SelectedIndex = comboBox4.Items.IndexOf("Gabest MPEG2 디코더");
            }
            else if (mcValue == 2)
            {
                comboBox4.SelectedIndex = comboBox4.Items.IndexOf("Cyberlink MPEG2 디코더");
            }
            else if (mcValue == 3)
            {
                comboBox4.SelectedIndex = comboBox4.Items.IndexOf("ffdshow 디코더");
            }
            else if (mcValue == 4)
            {
                comboBox4.SelectedIndex = comboBox4.Items.IndexOf("Cyberlink MPEG2 디코더 (PDVD7)");
            }
        }

        /// <summary>
        /// Nothing needs saving on exit, because each choice is written to the registry when it is
        /// made.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Stores the chosen H.264 decoder. The code goes to regPath under HKCU. The decoder's
        /// CLSID goes to the Preferred key, under a value name that is the media subtype GUID, which
        /// needs write access to HKLM.
        /// </summary>
        public void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every branch writes the HKCU code first and then the HKLM value. If the HKLM write
            // fails, the code is already saved while the preference is unchanged, and the catch
            // shows C1 and exits. A missing key under either hive makes OpenSubKey return null,
            // and the SetValue call then throws into the same catch.
            try
            {
                if (comboBox1.SelectedItem.ToString() == @"DivX H.264 디코더")
                {
                    Registry.CurrentUser.OpenSubKey(regPath, true).SetValue(@"h264Decoder", 1);
                    // The value name is the same subtype GUID in every branch and only the CLSID
                    // data changes, so a new choice overwrites the previous one.
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{31435641-0000-0010-8000-00AA00389B71}", DivXH264id);
                }
                else if (comboBox1.SelectedItem.ToString() == @"Cyberlink H264 디코더")
                {
                    Registry.CurrentUser.OpenSubKey(regPath, true).SetValue(@"h264Decoder", 2);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{31435641-0000-0010-8000-00AA00389B71}", CyberLinkH264id);
                }
                else if (comboBox1.SelectedItem.ToString() == @"ffdshow 디코더")
                {
                    Registry.CurrentUser.OpenSubKey(regPath, true).SetValue(@"h264Decoder", 3);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{31435641-0000-0010-8000-00AA00389B71}", ffdshowid);
                }
                else if (comboBox1.SelectedItem.ToString() == @"MPC 비디오 디코더")
                {
                    Registry.CurrentUser.OpenSubKey(regPath, true).SetValue(@"h264Decoder", 4);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{31435641-0000-0010-8000-00AA00389B71}", MPCVideoDecid);
                }
                else if (comboBox1.SelectedItem.ToString() == @"CoreAVC H.264 디코더")
                {
                    Registry.CurrentUser.OpenSubKey(regPath, true).SetValue(@"h264Decoder", 5);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{31435641-0000-0010-8000-00AA00389B71}", CoreAVCid);
                }
                else if (comboBox1.SelectedItem.ToString() == @"Cyberlink H264 디코더 (PDVD7)")
                {
                    Registry.CurrentUser.OpenSubKey(regPath, true).SetValue(@"h264Decoder", 6);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{31435641-0000-0010-8000-00AA00389B71}", CyberLinkH264id_7);
                }
                else if (comboBox1.SelectedItem == null)
                {
                    Registry.CurrentUser.OpenSubKey(regPath, true).SetValue(@"h264Decoder", 0);
                }
            }
            catch { MessageBox.Show("레지스트리/INI 쓰기 에러 (C1) : 프로그램을 종료합니다.", "에러", MessageBoxButtons.OK, MessageBoxIcon.Error); Application.Exit(); }
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Opened outside the try. If regPath is missing under HKCU, rk is null and the first
            // SetValue throws inside the try, which leads to the C2 error.
            RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regPath, true);
            try
            {
                // Each branch points three value names at the same CLSID, so all three subtypes go
                // to one decoder. The second name is the string held in XviDid. Each SetValue
                // opens the Preferred key again instead of reusing one handle.
                if (comboBox2.SelectedItem.ToString() == @"MPC 비디오 디코더")
                {
                    rk.SetValue(@"mpeg4Decoder", 4);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{5634504D-0000-0010-8000-00AA00389B71}", MPCVideoDecid);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue(Form1.XviDid, MPCVideoDecid);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{44495658-0000-0010-8000-00AA00389B71}", MPCVideoDecid);
                }
                else if (comboBox2.SelectedItem.ToString() == @"ffdshow 디코더")
                {
                    rk.SetValue(@"mpeg4Decoder", 3);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{5634504D-0000-0010-8000-00AA00389B71}", ffdshowid);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue(Form1.XviDid, ffdshowid);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{44495658-0000-0010-8000-00AA00389B71}", ffdshowid);
                }
                else if (comboBox2.SelectedItem.ToString() == @"DivX 디코더")
                {
                    rk.SetValue(@"mpeg4Decoder", 2);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{5634504D-0000-0010-8000-00AA00389B71}", DivXDecid);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue(Form1.XviDid, DivXDecid);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{44495658-0000-0010-8000-00AA00389B71}", DivXDecid);
                }
                else if (comboBox2.SelectedItem.ToString() == @"XviD 디코더")
                {
                    rk.SetValue(@"mpeg4Decoder", 1);
                    // In this branch the CLSID written is XviDid itself, under all three value
                    // names, including the one named by XviDid.
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{5634504D-0000-0010-8000-00AA00389B71}", Form1.XviDid);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue(Form1.XviDid, Form1.XviDid);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue("{44495658-0000-0010-8000-00AA00389B71}", Form1.XviDid);
                }
                else if (comboBox2.SelectedItem == null)
                {
                    rk.SetValue(@"mpeg4Decoder", 0);
                }
            }
            catch { MessageBox.Show("레지스트리/INI 쓰기 에러 (C2) : 프로그램을 종료합니다.", "에러", MessageBoxButtons.OK, MessageBoxIcon.Error); Application.Exit(); }
        }

        /// <summary>
        /// Same scheme as comboBox2, but with one subtype value name under the DirectShow Preferred
        /// key. The codes 1 to 4 written here are the ones Form1_Load reads back as mpeg2Value.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A missing regPath key makes rk null, so the first rk.SetValue throws inside the try
            // and the C3 error follows.
            RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regPath, true);
            try
            {
                if (comboBox3.SelectedItem.ToString() == @"Gabest MPEG2 디코더")
                {
                    rk.SetValue(@"mpeg2Decoder", 1);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue(@"{E06D8026-DB46-11CF-B4D1-00805F6CBBEA}", GabestMPEG2id);
                }
                else if (comboBox3.SelectedItem.ToString() == @"Cyberlink MPEG2 디코더")
                {
                    rk.SetValue(@"mpeg2Decoder", 2);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue(@"{E06D8026-DB46-11CF-B4D1-00805F6CBBEA}", CyberLinkVideoid);
                }
                else if (comboBox3.SelectedItem.ToString() == @"ffdshow 디코더")
                {
                    rk.SetValue(@"mpeg2Decoder", 3);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue(@"{E06D8026-DB46-11CF-B4D1-00805F6CBBEA}", ffdshowid);
                }
                else if (comboBox3.SelectedItem.ToString() == @"Cyberlink MPEG2 디코더 (PDVD7)")
                {
                    rk.SetValue(@"mpeg2Decoder", 4);
                    Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DirectShow\Preferred", true).SetValue(@"{E06D8026-DB46-11CF-B4D1-00805F6CBBEA}", CyberLinkVideoid_7);
                }
                else if (comboBox3.SelectedItem == null)
                {
                    rk.SetValue(@"mpeg2Decoder", 0);
                }
            }
            catch { MessageBox.Show("레지스트리/INI 쓰기 에러 (C3) : 프로그램을 종료합니다.", "에러", MessageBoxButtons.OK, MessageBoxIcon.Error); Application.Exit(); }

        }

        /// <summary>
        /// Passes the address to the shell, which opens it with the default handler for that
        /// scheme.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(@"http://www.codec-config.example");
        }

        /// <summary>
        /// Launches dsconfig.exe with the selected decoder's CLSID as its only argument. With
        /// nothing selected, SelectedItem is null, the ToString call throws, and the L1 box
        /// appears. A failed Process.Start, for example when the file is missing, ends the same
        /// way.
        /// </summary>
        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Labels must match the constructor's exactly. An unmatched label falls through
                // every branch and launches nothing.
                if (listBox1.SelectedItem.ToString() == @"DivX H.264 디코더")
                {
                    // Application.StartupPath is the executable's folder, while Form1_Load builds
                    // the subinacl path from Environment.CurrentDirectory. The two differ when the
                    // program is started from another working directory.
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\dsconfig.exe", Form1.DivXH264id);
                }
                else if (listBox1.SelectedItem.ToString() == @"Cyberlink H264 디코더")
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\dsconfig.exe", Form1.CyberLinkH264id);
                }
                else if (listBox1.SelectedItem.ToString() == @"ffdshow 디코더")
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\dsconfig.exe", Form1.ffdshowid);
                }
                else if (listBox1.SelectedItem.ToString() == @"MPC 비디오 디코더")
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\dsconfig.exe", Form1.MPCVideoDecid);
                }
                else if (listBox1.SelectedItem.ToString() == @"CoreAVC H.264 디코더")
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\dsconfig.exe", Form1.CoreAVCid);
                }
                else if (listBox1.SelectedItem.ToString() == @"DivX 디코더")
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\dsconfig.exe", Form1.DivXDecid);
                }
                else if (listBox1.SelectedItem.ToString() == @"XviD 디코더")
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\dsconfig.exe", Form1.XviDid);
                }
                else if (listBox1.SelectedItem.ToString() == @"Gabest MPEG2 디코더")
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\dsconfig.exe", Form1.GabestMPEG2id);
                }
                else if (listBox1.SelectedItem.ToString() == @"Cyberlink MPEG2 디코더")
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\dsconfig.exe", Form1.CyberLinkVideoid);
                }
                else if (listBox1.SelectedItem.ToString() == @"Cyberlink MPEG2 디코더 (PDVD7)")
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\dsconfig.exe", Form1.CyberLinkVideoid_7);
                }
                else if (listBox1.SelectedItem.ToString() == @"Cyberlink H264 디코더 (PDVD7)")
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\dsconfig.exe", Form1.CyberLinkH264id_7);
                }
            }
            catch { MessageBox.Show("디코더 CLSID 에러 (L1) : 프로그램을 종료합니다.", "에러", MessageBoxButtons.OK, MessageBoxIcon.Error); Application.Exit(); }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Runs only after OK. regedt32 imports default.reg silently. The file name has no
            // folder, so it is resolved against the working directory.
            if (MessageBox.Show("모든 설정을 Windows 기본값으로 재설정합니다." + Environment.NewLine + "정말로 계속하시겠습니까?", "초기화", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                System.Diagnostics.Process.Start("regedt32.exe", @" /s ""default.reg""");
                // This message appears as soon as Process.Start returns, without waiting for the
                // import. The combos and the HKCU codes are left as they are.
                MessageBox.Show("모든 설정이 Windows 기본값으로 재설정되었습니다.", "초기화", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Removes the HKCU key holding the four codes and then exits. The next Form1_Load
            // finds the key missing and recreates it with zeros, so no selection is restored. HKLM
            // preferences written earlier are not touched.
            if (MessageBox.Show("W7CC에서 사용하는 레지스트리 정보를 제거합니다." + Environment.NewLine + "계속하시겠습니까?", "W7CC 레지스트리 제거", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(regPath);
                MessageBox.Show("HKEY_Current_User\\SOFTWARE\\W7CC 레지스트리가 제거되었습니다. 프로그램이 종료됩니다.", "W7CC 레지스트리 제거", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Application.Exit();
            }
        }

        /// <summary>
        /// Stores the Media Center MPEG-2 choice. The code goes under HKCU, and the CLSID goes to
        /// the PreferredMPEG2VideoDecoderCLSID value under the Media Center Decoder key in HKLM,
        /// not under the DirectShow Preferred key. The codes 1 to 4 are the ones Form1_Load reads
        /// back as mcValue.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the Media Center Decoder key is absent, OpenSubKey returns null and the C4 error
            // follows after the HKCU code has been written. A null rk fails earlier, at the first
            // rk.SetValue.
            RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regPath, true);
            try
            {
                if (comboBox4.SelectedItem.ToString() == @"Gabest MPEG2 디코더")
                {
                    rk.SetValue(@"mcDecoder", 1);
                    Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Decoder", true).SetValue(@"PreferredMPEG2VideoDecoderCLSID", GabestMPEG2id);
                }
                else if (comboBox4.SelectedItem.ToString() == @"Cyberlink MPEG2 디코더")
                {
                    rk.SetValue(@"mcDecoder", 2);
                    Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Decoder", true).SetValue(@"PreferredMPEG2VideoDecoderCLSID", CyberLinkVideoid);
                }
                else if (comboBox4.SelectedItem.ToString() == @"ffdshow 디코더")
                {
                    rk.SetValue(@"mcDecoder", 3);
                    Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Decoder", true).SetValue(@"PreferredMPEG2VideoDecoderCLSID", ffdshowid);
                }
                else if (comboBox4.SelectedItem.ToString() == @"Cyberlink MPEG2 디코더 (PDVD7)")
                {
                    rk.SetValue(@"mcDecoder", 4);
                    Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Decoder", true).SetValue(@"PreferredMPEG2VideoDecoderCLSID", CyberLinkVideoid_7);
                }
                else if (comboBox4.SelectedItem == null)
                {
                    rk.SetValue(@"mcDecoder", 0);
                }
            }
            catch { MessageBox.Show("레지스트리/INI 쓰기 에러 (C4) : 프로그램을 종료합니다.", "에러", MessageBoxButtons.OK, MessageBoxIcon.Error); Application.Exit(); }


        }

    }
}
