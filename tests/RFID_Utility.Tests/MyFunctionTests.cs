using System.IO;
using Xunit;

namespace RFID_Utility.Tests
{
    public class MyFunctionTests
    {
        [Fact]
        public void CheckHexadecimal_AcceptsOnlyDigitsOfTheBase()
        {
            Assert.True(MyFunction.CheckHexadecimal("09afAF", true));
            Assert.False(MyFunction.CheckHexadecimal("0G", true));
            Assert.True(MyFunction.CheckHexadecimal("0129", false));
            Assert.False(MyFunction.CheckHexadecimal("1A", false));
        }

        [Fact]
        public void SwapShow_TurnsTableBytesIntoText()
        {
            byte[] Bytes = { (byte)'A', 0x0D, (byte)'z' };
            for (int i = 0; i < Bytes.Length; i++) MyFunction.SetTabParameter[3, 1900 + i] = Bytes[i];
            Assert.Equal("A\rz", MyFunction.SwapParameterShow(3, 1900, 3));
            Assert.Equal("A<0D>z", MyFunction.SwapParameterShow(3, 1900, 3, 0));
            Assert.Equal("410D7A", MyFunction.SwapHexadecimalShow(3, 1900, 3));
        }

        [Fact]
        public void gSwapASCII_ShowsHexCharactersOrMarks()
        {
            Assert.Equal("0D ", MyFunction.gSwapASCII(0x0D, 2));
            Assert.Equal("<02>", MyFunction.gSwapASCII(0x02, 1));
            Assert.Equal("M", MyFunction.gSwapASCII((byte)'M'));
            Assert.Equal("\n", MyFunction.gSwapASCII(0x0A, 3));
        }

        [Fact]
        public void CheckVersion_ReadsMajorAndMinorOrZero()
        {
            string Saved = MyFunction.MachineVersion;
            try
            {
                MyFunction.MachineVersion = " SIM-0-3.07";
                Assert.Equal(3, MyFunction.CheckVersion(0));
                Assert.Equal(7, MyFunction.CheckVersion(1));
                Assert.Equal(0, MyFunction.CheckVersion(2));
                MyFunction.MachineVersion = new string(' ', 11);
                Assert.Equal(0, MyFunction.CheckVersion(0));
                MyFunction.MachineVersion = " SIM";
                Assert.Equal(0, MyFunction.CheckVersion(1));
            }
            finally { MyFunction.MachineVersion = Saved; }
        }

        [Fact]
        public void InitiationSetTab_RestoresDefaultsOfTheGivenRowsOnly()
        {
            MyFunction.InitiationSetTab(0);
            Assert.Equal(255, MyFunction.SetTabParameter[0, 70]);
            Assert.Equal(5, MyFunction.SetTabParameter[3, 148]);
            Assert.Equal("1234", MyFunction.SwapParameterShow(2, 2, MyFunction.SetTabParameter[2, 1]));
            MyFunction.SetTabParameter[1, 148] = 2;
            MyFunction.SetTabParameter[2, 148] = 2;
            MyFunction.CheckTabIsLoad[1, 148] = true;
            MyFunction.InitiationSetTab(1);
            Assert.Equal(5, MyFunction.SetTabParameter[1, 148]);
            Assert.False(MyFunction.CheckTabIsLoad[1, 148]);
            Assert.Equal(2, MyFunction.SetTabParameter[2, 148]);
            MyFunction.InitiationSetTab(2);
            Assert.Equal(5, MyFunction.SetTabParameter[2, 148]);
        }

        [Fact]
        public void LoadLanguage_FallsBackWhenDefinitionIsMissingOrShort()
        {
            string Definition = Path.Combine(Harness.Place, "Language", "Definition.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(Definition));
            Properties.Settings.Default.Language = 1;
            try
            {
                File.Delete(Definition);
                Assert.False(MyFunction.LoadLanguage());
                File.WriteAllLines(Definition, new string[300]);
                Assert.False(MyFunction.LoadLanguage());
                // At start the setting falls back to English.
                RFID_Main Main = Harness.StartMain();
                Harness.CloseMain(Main);
                Assert.Equal(0, Properties.Settings.Default.Language);
                Assert.Equal("System", MyFunction.LanguageCollectStr[0]);
            }
            finally
            {
                File.Delete(Definition);
                Properties.Settings.Default.Language = 0;
            }
        }
    }
}
