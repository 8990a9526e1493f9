/*
 * Tests three MyFunction helpers directly: reading the major and minor numbers from
 * MachineVersion, putting rows of the SetTabParameter table back to their defaults, and loading
 * the Definition language file with a fallback to English. Each test restores the static it
 * changes, so later tests start from the defaults.
 */
using System.IO;
using Xunit;

namespace RFID_Utility.Tests
{
    public class MyFunctionTests
    {
        [Fact]
        public void CheckVersion_ReadsMajorAndMinorOrZero()
        {
            string Saved = MyFunction.MachineVersion;
            try
            {
                // CheckVersion(0) returns the major 3, CheckVersion(1) the minor 7, and any other
                // index returns 0.
                MyFunction.MachineVersion = " SIM-0-3.07";
                Assert.Equal(3, MyFunction.CheckVersion(0));
                Assert.Equal(7, MyFunction.CheckVersion(1));
                Assert.Equal(0, MyFunction.CheckVersion(2));
                // A version of blanks, or one too short to hold the numbers, gives 0 instead of
                // throwing.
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
            // The defaults are known values: 255 at column 70 of row 0, 5 at column 148 of row 3,
            // and row 2 column 1 shown as "1234" through SwapParameterShow.
            MyFunction.InitiationSetTab(0);
            Assert.Equal(255, MyFunction.SetTabParameter[0, 70]);
            Assert.Equal(5, MyFunction.SetTabParameter[3, 148]);
            Assert.Equal("1234", MyFunction.SwapParameterShow(2, 2, MyFunction.SetTabParameter[2, 1]));
            MyFunction.SetTabParameter[1, 148] = 2;
            MyFunction.SetTabParameter[2, 148] = 2;
            MyFunction.CheckTabIsLoad[1, 148] = true;
            // Resetting row 1 must give back its 5 and clear its loaded flag, while row 2 keeps
            // its changed 2 until InitiationSetTab(2).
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
            // Language 1 selects the Definition file.
            Properties.Settings.Default.Language = 1;
            try
            {
                File.Delete(Definition);
                Assert.False(MyFunction.LoadLanguage());
                // 300 null entries are written as 300 empty lines, fewer than the table needs, so
                // the load fails.
                File.WriteAllLines(Definition, new string[300]);
                Assert.False(MyFunction.LoadLanguage());
                // At start the setting falls back to English.
                RFID_Main Main = Harness.StartMain();
                Harness.CloseMain(Main);
                // The start switches the setting back to 0 and loads the English strings.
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
