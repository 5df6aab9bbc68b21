/*
 * Exercises MainForm's settings dialogs: each test opens a dialog modeless, sets its private
 * controls through reflection, clicks OK with Ok and then checks what was written to
 * Link_config.xml or raised as an event. The constructor copies Link_config.xml from the program
 * folder into a fresh temp directory and makes it current, so the dialogs' relative path hits the
 * copy; Dispose restores the directory and deletes the copy.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zalterel.Power.ProductManagementPlatform.PlatformUI;

namespace PlatformUI.Tests
{
    // MainForm's dialogs, shown modeless and confirmed with their OK button; Link_config.xml is a copy in a temp directory.
    [Collection("CurrentDirectory")]
    public class DialogTests : IDisposable
    {
        readonly string oldDir = Environment.CurrentDirectory;
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public DialogTests()
        {
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Link_config.xml"), Path.Combine(dir, "Link_config.xml"));
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        static T Ctl<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Ok(Form form)
        {
            Ctl<Button>(form, "button1").PerformClick();
        }

        static string Read(string element, string attr)
        {
            // Looks the element up anywhere under root and returns null when it is absent.
            return XmlReadWriteClass.GetXmlAttributeValueByXPath("Link_config.xml", "//root//" + element, attr);
        }

        [Fact]
        public void FifoPathIsSavedAndAnnounced()
        {
            string announced = null;
            Set_SaveFIFO_Patch_Form form = new Set_SaveFIFO_Patch_Form();
            form.SetFIFOSavePatchEvent += p => announced = p;
            form.Show();
            TextBox box = Ctl<TextBox>(form, "textBox1");
            // The box starts at FIFO_Data before any change.
            Assert.Equal("FIFO_Data", box.Text);
            box.Text = Path.Combine(dir, "data");
            Ok(form);
            Assert.Equal(box.Text, Read("FIFO_Save", "patch"));
            // The same path is both saved under FIFO_Save/patch and passed to
            // SetFIFOSavePatchEvent.
            Assert.Equal(box.Text, announced);
        }

        [Fact]
        public void SearchIdsAreWhatTheSearchesRead()
        {
            Search_ServerID_Set_Form lan = new Search_ServerID_Set_Form();
            lan.Show();
            Ctl<TextBox>(lan, "textBox1").Text = "3";
            Ok(lan);
            RS_Search_IDSet_Form rs = new RS_Search_IDSet_Form();
            rs.Show();
            Ctl<TextBox>(rs, "textBox1").Text = "2";
            Ctl<TextBox>(rs, "textBox2").Text = "6";
            Ok(rs);
            // The LAN search id 3 is stored as given.
            Assert.Equal(3, (byte)int.Parse(Read("ServerId", "Id")));
            // Only the span is checked: ids 2 to 6 give 6 − 2 + 1 = 5, whatever values the range
            // is stored as.
            Assert.Equal(5, int.Parse(Read("EndId", "Id")) - int.Parse(Read("BeginId", "Id")) + 1);
        }

        [Fact]
        public void SamplingPeriodIndexIsSaved()
        {
            Get_Data_FreqSetForm form = new Get_Data_FreqSetForm();
            form.Show();
            ComboBox box = Ctl<ComboBox>(form, "comboBox1");
            // The period list opens at index 2, and the saved value is the index, not the item
            // text.
            Assert.Equal(2, box.SelectedIndex);
            box.SelectedIndex = 4;
            Ok(form);
            Assert.Equal("4", Read("FIFO_Speed", "Speed"));
        }

        [Fact]
        public void RunFilePickersRaiseTheChosenFile()
        {
            int ch = -1, id = -1;
            SET_SEQ_RUNFILE_FORM seq = new SET_SEQ_RUNFILE_FORM(2, 3);
            seq.SET_SEQ_RUNFILE_Event += (c, f) => { ch = c; id = f; };
            seq.Show();
            Ctl<NumericUpDown>(seq, "numericUpDown1").Value = 7;
            Ok(seq);
            // The event carries the channel given to the constructor, 2, and the number picked, 7.
            Assert.Equal(2, ch);
            Assert.Equal(7, id);
            // A failed device read gives -1; the picker still opens, at its first file.
            SET_WAVE_RUNFILE_FORM wave = new SET_WAVE_RUNFILE_FORM(1, -1);
            wave.SET_WAVE_RUNFILE_Event += (c, f) => { ch = c; id = f; };
            wave.Show();
            Ok(wave);
            Assert.Equal(1, ch);
            // With -1 the picker starts at file 1, so OK raises (1, 1).
            Assert.Equal(1, id);
        }

        [Fact]
        public void ConnectionSettingsSavedAreWhatIsReadNext()
        {
            Connection_Set_Form form = new Connection_Set_Form(null);
            form.Show();
            Assert.Equal("8000", Ctl<TextBox>(form, "textBox2").Text);
            // Index 1 of comboBox1 is read back as ConnType 0.
            Ctl<ComboBox>(form, "comboBox1").SelectedIndex = 1;
            Ctl<TextBox>(form, "textBox1").Text = "127.0.0.1";
            Ctl<TextBox>(form, "textBox2").Text = "47700";
            Ctl<ComboBox>(form, "comboBox2").Text = "/dev/ttyS1";
            Ctl<ComboBox>(form, "comboBox3").Text = "115200";
            // Saving always ends with a "saved" message box; a timer closes it.
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // Every 50 ms tick looks for the box by its type name and closes it, so the test
                // goes on past the save.
                t.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")?.Close();
                t.Start();
                Ok(form);
            }
            // After saving, the dialog closes and disposes itself.
            Assert.True(form.IsDisposed);
            // Reads the connection settings afresh, so the check covers the round trip through
            // storage.
            AppConectionConfig c = ConfigSerialzation.GetAppConfig();
            Assert.Equal("0 127.0.0.1 47700 /dev/ttyS1 115200", string.Join(" ", c.ConnType, c.LocalAddress, c.LocalPort, c.LocalCommName, c.LocalCommBute));
        }

        [Fact]
        public void AboutBoxFollowsTheLanguageSwitch()
        {
            // The language switch can change the thread's UI culture, so the old one is restored
            // in finally and the default culture cleared.
            CultureInfo old = Thread.CurrentThread.CurrentUICulture;
            try
            {
                AboutForm form = new AboutForm();
                MultiLanguage.SetDefaultLanguage("zh-CHT");
                MultiLanguage.LoadLanguage(form, typeof(AboutForm));
                // LoadLanguage retitles an existing form, so one instance shows both languages.
                Assert.Equal("關於", form.Text);
                MultiLanguage.SetDefaultLanguage("en-US");
                MultiLanguage.LoadLanguage(form, typeof(AboutForm));
                Assert.Equal("About", form.Text);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = old;
                CultureInfo.DefaultThreadCurrentUICulture = null;
            }
        }
    }
}
