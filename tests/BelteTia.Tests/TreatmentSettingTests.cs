using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;
using BelteTia.FrmModel;
using Xunit;

// ReadConfigBin sets the layout for the whole program (ConfigDataBase), so tests reading cards run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelteTia.Tests
{
    public class TreatmentSettingTests
    {
        /// <summary>
        /// The search goes into nested controls, and Single throws unless exactly one control has
        /// the name, so a renamed or duplicated control fails the test.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Opens the form for a CPAP card of the model, lets change set controls, clicks Save, and
        /// returns the file before and after and what ReadConfigBin reads from it afterwards.
        /// </summary>
        private static ConfigData Save(int model, Action<Form> change, out byte[] before, out byte[] after)
        {
            string card = TestCard.NewFolder("settings" + model);
            TestCard.Write(card, "--days 1 --model " + model + " --mode CPAP");
            string bin = Path.Combine(card, "CONFIG", "config.bin");
            before = File.ReadAllBytes(bin);
            using (var form = new FrmTreatmentSetting(bin))
            {
                form.Show();
                change(form);
                Find<Button>(form, "Btn_Save").PerformClick();
            }
            // The bytes are read only after the form is disposed, so after holds whatever Save
            // left in the file.
            after = File.ReadAllBytes(bin);
            var files = new EdfFiles();
            // A false result fails here, before ConfigBin is used.
            Assert.True(EdfFileHelper.ReadConfigBin(new FileInfo(bin), files));
            return files.ConfigBin;
        }

        [Theory]
        [InlineData(1, "APAP", CureMode.AUTO_CPAP, "Lab_MaxPressure", "AcpapMaxPressure", 16)]
        [InlineData(6, "BPAP-ST", CureMode.ST, "Lab_STInPressure", "D6ST.STInPressure", 128)]
        [InlineData(22, "BPAP-T", CureMode.T, "Lab_TInPressure", "D7.TInPressure", 148)]
        [InlineData(58, "BPAP-S", CureMode.S, "Lab_InPressure", "BpapInPressure", 124)]
        [InlineData(80, "AutoBPAP-S", CureMode.AUTO_S, "Lab_MaxInPressure", "AutosMaxPressure", 132)]
        public void ModeAndPressureSavedReadBackAndTheOtherBytesStay(int model, string mode, CureMode cureMode, string box, string field, int offset)
        {
            byte[] before, after;
            ConfigData read = Save(model, form =>
            {
                Find<ComboBox>(form, "comBox_WorkMode").SelectedItem = mode;
                Find<NumericUpDown>(form, box).Value = 17.5M;
            }, out before, out after);

            Assert.Equal(cureMode, read.CureModel);
            Assert.Equal(17.5, Convert.ToDouble(CardReadingTests.Member(read, field)));
            // The mode byte, the pressure and the checksum change; every other byte stays.
            bool layout6 = before.Length < 192;
            before[layout6 ? 0 : 96] = (byte)cureMode;
            byte[] value = layout6 ? BitConverter.GetBytes(17.5) : BitConverter.GetBytes(17.5f);
            value.CopyTo(before, offset);
            // The checksum is copied from after, not computed, so only the bytes around it are
            // compared.
            before[layout6 ? 97 : 191] = after[layout6 ? 97 : 191];
            Assert.Equal(before, after);
        }

        [Fact]
        public void TubeTemperatureTypedBelow16IsTakenAs16()
        {
            byte[] before, after;
            ConfigData read = Save(58, form =>
            {
                Find<ComboBox>(form, "Lab_Pipe").SelectedIndex = 2;
                // Text is set instead of Value, so the typed entry goes through the control's own
                // handling before Save.
                Find<NumericUpDown>(form, "Lab_HeatTubeTem").Text = "10";
            }, out before, out after);

            Assert.Equal(16, read.HeatTubeTem);
        }
    }
}
