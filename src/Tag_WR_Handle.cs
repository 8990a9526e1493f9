/*
 * Puts the reader into GUI mode before a tag write by sending an ASCII command through
 * Communication_RFID. A negative send result shows a warning and stops; otherwise the shared
 * MyFunction.IsTagWrite flag is set.
 */
using System.Windows.Forms;

namespace RFID_Utility
{
    public class Tag_WR_Handle
    {
        private byte[] TagBlacks = new byte[4096];

        public void WR_Tag(ListView ObjLV, byte Mode)
        {
            // Only start writing if not already writing
            if (!MyFunction.IsTagWrite)
            {
                // Send INGUIMODE to the reader
                if (Communication_RFID.SendData(System.Text.Encoding.ASCII.GetBytes("INGUIMODE")) < 0)
                {
                    MessageBox.Show(
                        MyFunction.LanguageCollectStr[321],
                        MyFunction.LanguageCollectStr[84],
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );
                    return;
                }

                // The flag is set only after a successful send, so a failed send leaves it clear
                // and a later call sends the command again.
                MyFunction.IsTagWrite = true;
            }
        }
    }
}
