using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RFID_Utility.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// Answers the firmware dialog F: types File (and Port, if given) and starts the update
        /// once, from the message loop so that the boxes it opens get answered (OK); once a box
        /// has been answered and the dialog is idle again, hands it to Then.
        /// </summary>
        static void FirmwareDialog(Form F, string Port, string File, Action<Form> Then)
        {
            // F is the dialog on top: the Communication dialog, or a message box over it.
            Form Dialog = null;
            foreach (Form o in Application.OpenForms)
                if (o is Communication) Dialog = o;
            if (F != Dialog) { Harness.Press(F, "OK"); Dialog.Tag = "answered"; }
            else if (F.Tag == null)
            {
                F.Tag = "started";
                if (Port != null) Harness.Get<ComboBox>(F, "cmb_Comm").Text = Port;
                Harness.Get<TextBox>(F, "txt_FilePath").Text = File;
                F.BeginInvoke((Action)Harness.Get<Button>(F, "btn_LinkStop").PerformClick);
            }
            else if ((string)F.Tag == "answered" && Then != null) Then(F);
        }

        [Fact]
        public void FirmwareUpdate_SendsTheFileByYmodem_ReaderKeepsTheSameImage()
        {
            using (var r = new Harness.Reader(1))
            {
                // Over one 1 KiB block, so the last block is zero-padded and only the size in
                // block 0 tells the reader where the image ends.
                string Bin = Path.Combine(r.Dir, "fw", "RFID_FW.bin");
                Directory.CreateDirectory(Path.GetDirectoryName(Bin));
                byte[] Image = new byte[1025];
                new Random(6).NextBytes(Image);
                File.WriteAllBytes(Bin, Image);
                RFID_Main Main = Harness.StartMain();
                try
                {
                    Harness.Answering(() => Harness.Call(Main, "tsmi_Firmware_Click", null, EventArgs.Empty), f => FirmwareDialog(f, r.Port, Bin, null));
                    Assert.Equal(MyFunction.LanguageCollectStr[23] + " : " + MyFunction.LanguageCollectStr[320], MyFunction.LineMessage.Text);
                    Assert.True(Communication_RFID.ObjProgressBar.Value > 0);
                    Assert.Equal(Image, File.ReadAllBytes(Path.Combine(r.Dir, "RFID_FW.bin")));
                    Assert.False(Communication_RFID.objRS232.IsOpen);
                }
                finally
                {
                    Harness.CloseMain(Main);
                }
            }
        }

        [Fact]
        public void FirmwareUpdate_MissingOrShortFile_ShowsItsMessage_OpensNoPort_LeavesTheInputsOpen()
        {
            string Dir = Path.Combine(Path.GetTempPath(), "rfid-fw-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(Dir);
            string Short = Path.Combine(Dir, "short.bin");
            File.WriteAllBytes(Short, new byte[1023]);
            RFID_Main Main = Harness.StartMain();
            try
            {
                foreach (var Case in new[] { Tuple.Create(Path.Combine(Dir, "none.bin"), 330), Tuple.Create(Short, 334) })
                {
                    bool InputsOpen = false;
                    Harness.Answering(() => Harness.Call(Main, "tsmi_Firmware_Click", null, EventArgs.Empty), f => FirmwareDialog(f, null, Case.Item1, d =>
                    {
                        InputsOpen = Harness.Get<TextBox>(d, "txt_FilePath").Enabled && Harness.Get<ComboBox>(d, "cmb_Comm").Enabled;
                        d.Close();
                    }));
                    Assert.Equal(MyFunction.LanguageCollectStr[234] + " : " + MyFunction.LanguageCollectStr[Case.Item2], MyFunction.LineMessage.Text);
                    Assert.True(InputsOpen);
                    Assert.False(Communication_RFID.objRS232.IsOpen);
                }
            }
            finally
            {
                Harness.CloseMain(Main);
            }
        }
    }
}
