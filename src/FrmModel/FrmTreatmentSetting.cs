/*
 * Lets a user view and edit the treatment settings in a card's config file, then writes them back
 * in the file's own binary layout. The constructor reads the file through
 * EdfFileHelper.ReadConfigBin and keeps the result in configBin. It sizes the pressure boxes from
 * the model's limits and copies each stored value into its control, clamped to that control's
 * range. OnLoad closes the form when nothing was read, and picking a mode shows only the rows
 * tagged for it. Saving copies the chosen mode's controls and the shared controls back into
 * configBin, then rewrites the whole file in whichever layout ConfigDataBase reports, each layout
 * carrying a one-byte XOR checksum.
 */
namespace BelteTia.FrmModel
{
    using BelteTia;
    using BelteTia.Common;
    using BelteTia.EDFFile;
    using BelteTia.EDFFile.EdfFileStruct;
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmTreatmentSetting : Form
    {
        /// <summary>
        /// The mode texts SaveParametersChs compares, in CureMode order.
        /// </summary>
        private static readonly string[] ModeTexts = { "CPAP", "APAP", "BPAP-S", "AutoBPAP-S", "BPAP-T", "BPAP-ST", "ASV", "Auto ASV" };

        /// <summary>
        /// The settings read from the file; null when it could not be read.
        /// </summary>
        private ConfigData configBin;

        /// <summary>
        /// Reads configPath (a card's CONFIG\config.bin) with ReadConfigBin, which also sets
        /// ConfigDataBase to its layout, and fills the controls for its model and mode.
        /// </summary>
        public FrmTreatmentSetting(string configPath)
        {
            // The designer controls must exist before the language pass and the setup below touch
            // them.
            InitializeComponent();
            // Localization runs before label_Model.Text is extended further down, so the model
            // name is appended to the localized caption.
            LanguageHelper.SetLanguage(MainForm.cultureInfo, this, typeof(FrmTreatmentSetting));
            // ReadConfigBin fills this container, and the form only keeps its ConfigBin.
            EdfFiles files = new EdfFiles();
            // On a failed read the constructor stops here, leaving configBin null and the controls
            // unfilled. Every other handler dereferences configBin, so the close in OnLoad is what
            // keeps them from running on a null value.
            if (!EdfFileHelper.ReadConfigBin(new FileInfo(configPath), files))
            {
                return;
            }
            configBin = files.ConfigBin;
            // The raw Model byte is cast to the enum. A value with no named member still prints as
            // its number when appended on the next line.
            MachineModel model = (MachineModel)configBin.Model;
            label_Model.Text += model;
            // Limits in tenths of cmH2O: inspiratory boxes and supports up to the inhale limit,
            // expiratory boxes up to the exhale limit.
            PressureLimits limits = VentilatorPressureHelper.GetMaxPressuresByModelCheck(ConfigDataBase.IsModel5(), ConfigDataBase.IsModel6(),
                ConfigDataBase.IsModel6AddST(), ConfigDataBase.IsModel7(), ConfigDataBase.IsModel8(), model);
            // Membership in this array decides which limit a box gets in the loop below. A box
            // listed here takes the exhale maximum, and every other box takes the inhale maximum.
            NumericUpDown[] exhale = { Lab_ExPressure, Lab_MinExPressure, Lab_TExPressure, Lab_STExPressure, Lab_asv_ExPressure,
                Lab_autoASV_MinExPressure, Lab_autoASV_MaxExPressure };
            NumericUpDown[] inhale = { Lab_CpapPressure, Lab_MinPressure, Lab_MaxPressure, Lab_InPressure, Lab_MaxInPressure, Lab_TInPressure,
                Lab_STInPressure, Lab_StartPressure, Lab_PressureSupport, Lab_asv_MaxPS, Lab_asv_MinPS, Lab_autoASV_MaxPS, Lab_autoASV_MinPS };
            // Concat visits each of the twenty boxes once, inhale boxes first.
            foreach (NumericUpDown box in inhale.Concat(exhale))
            {
                // One decimal place with half-unit steps lets the boxes show values such as 8.5.
                box.DecimalPlaces = 1;
                box.Increment = 0.5M;
                // The limits are in tenths, so dividing by 10M gives cmH2O. For example, an inhale
                // limit of 250 makes Maximum 25.0. The maximums are set before the Set calls
                // below, so the clamp in Set uses the model's limit and not the designer default.
                box.Maximum = (exhale.Contains(box) ? limits.MaxExhalePressure : limits.MaxInhalePressure) / 10M;
            }
            // The double overload clamps instead of throwing. A stored 30.0 in a box whose Maximum
            // is 25 shows as 25.0, and a value below Minimum shows as Minimum.
            Set(Lab_CpapPressure, configBin.CpapPressure);
            Set(Lab_MinPressure, configBin.AcpapMinPressure);
            Set(Lab_MaxPressure, configBin.AcpapMaxPressure);
            Set(Lab_InPressure, configBin.BpapInPressure);
            Set(Lab_ExPressure, configBin.BpapExPressure);
            Set(Lab_MaxInPressure, configBin.AutosMaxPressure);
            Set(Lab_MinExPressure, configBin.AutosMinPressure);
            Set(Lab_PressureSupport, configBin.AutosPressureSupport);
            // Lab_InhaleSensitive is a numeric box, so this uses the clamping overload even though
            // the field is written back as a byte.
            Set(Lab_InhaleSensitive, configBin.inhaleSensitive);
            // Lab_BreatheFit is a combo box, so the stored byte becomes its SelectedIndex. A value
            // past the last item leaves it unselected.
            Set(Lab_BreatheFit, configBin.BreatheFit);
            // The 6-series file with ST keeps its T and ST values in D6ST. The other layouts keep
            // them in whatever block Block returns.
            if (ConfigDataBase.IsModel6AddST())
            {
                Set(Lab_TInPressure, configBin.D6ST.TInPressure);
                Set(Lab_TExPressure, configBin.D6ST.TExPressue);
                Set(Lab_STInPressure, configBin.D6ST.STInPressure);
                Set(Lab_STExPressure, configBin.D6ST.STExPressue);
                Set(Lab_BreathRate, configBin.D6ST.BreathRate);
            }
            else
            {
                // Block resolves to D7, D8 or otherwise D5, depending on the layout ReadConfigBin
                // reported.
                Set(Lab_TInPressure, Block.TInPressure);
                Set(Lab_TExPressure, Block.TExPressue);
                Set(Lab_STInPressure, Block.STInPressure);
                Set(Lab_STExPressure, Block.STExPressue);
                Set(Lab_BreathRate, Block.BreathRate);
            }
            // The ASV values are tenths, the slopes are stored one above the list index.
            Set(Lab_asv_ExPressure, configBin.D8.AVAPSExPressure / 10.0);
            // For example, an ASVMaxPS of 150 shows as 15.0, and SaveParametersChs multiplies it
            // by 10 to get 150 back.
            Set(Lab_asv_MaxPS, configBin.D8.ASVMaxPS / 10.0);
            Set(Lab_asv_MinPS, configBin.D8.ASVMinPS / 10.0);
            Set(Lab_autoASV_MaxExPressure, configBin.D8.AutoASVMaxExPressure / 10.0);
            Set(Lab_autoASV_MinExPressure, configBin.D8.AutoASVMinExPressure / 10.0);
            Set(Lab_autoASV_MaxPS, configBin.D8.AutoASVMaxPS / 10.0);
            Set(Lab_autoASV_MinPS, configBin.D8.AutoASVMinPS / 10.0);
            // A stored slope of 3 selects index 2. A stored 0 gives -1, which the combo overload
            // turns into no selection.
            Set(Lab_Boost_Slope, configBin.D8.BoostSlope - 1);
            Set(Lab_Buck_Slope, configBin.D8.BuckSlope - 1);
            Set(Lab_StartPressure, configBin.StartPressure);
            Set(Lab_CureDelay, configBin.CureDelay);
            // DepType, DepLevel and HumidifyLevel are list positions and go through the combo
            // overload, so an out-of-range byte leaves that box empty.
            Set(Lab_DepType, configBin.DepType);
            Set(Lab_DepLevel, configBin.DepLevel);
            Set(Lab_HumidifyLevel, configBin.HumidifyLevel);
            // Lab_HeatTubeTem is numeric, so the stored temperature is clamped to its range. Its
            // Enabled state is handled separately by Lab_Pipe_SelectedIndexChanged.
            Set(Lab_HeatTubeTem, configBin.HeatTubeTem);
            Set(Lab_SmartTemCtrl, configBin.smartTemCtrl);
            Set(Lab_SmartOnOff, configBin.smartOnOff);
            // Mask and Pipe are list positions, the same as in the save path.
            Set(Lab_Mask, configBin.Mask);
            Set(Lab_Pipe, configBin.Pipe);
            // Only the 6-series file holds the trigger sensitivity and the smart settings, and
            // SaveParametersChs takes smart on/off for the plain 6-series file only.
            bool model6 = ConfigDataBase.IsModel6() || ConfigDataBase.IsModel6AddST();
            // Setting Tag to the empty string hides the row for good. Splitting "" on '|' gives
            // one empty entry, which never equals a mode text in the visibility filter.
            if (!model6)
            {
                label_InhaleSensitive.Tag = Lab_InhaleSensitive.Tag = string.Empty;
            }
            // Both 6-series layouts show the smart temperature row, but only the plain 6-series
            // layout shows smart on/off. This matches the IsModel6 check at save time.
            label_SmartTemCtrl.Visible = Lab_SmartTemCtrl.Visible = model6;
            label_SmartOnOff.Visible = Lab_SmartOnOff.Visible = ConfigDataBase.IsModel6();
            // The model's modes (the 6-series table is empty: those its layout holds) and the
            // file's own mode.
            CureMode[] modes = VentilatorHelper.GetSupportedModes(model);
            if (modes.Length == 0)
            {
                // The fallback takes the first 8, 4 or 6 CureMode values: all of ModeTexts for the
                // 8-series layout, CPAP through AutoBPAP-S for the plain 6-series layout, and CPAP
                // through BPAP-ST otherwise.
                modes = Enumerable.Range(0, ConfigDataBase.IsModel8() ? 8 : ConfigDataBase.IsModel6() ? 4 : 6).Cast<CureMode>().ToArray();
            }
            // The file's own mode is added so it can be shown even when the model list lacks it.
            // The filter drops Unknown and anything after it, which would index past ModeTexts.
            // Distinct removes a duplicate, and OrderBy keeps CureMode order. For example, a list
            // of CPAP and APAP plus a file mode of ST lists CPAP, APAP, BPAP-ST.
            foreach (CureMode mode in modes.Concat(new[] { configBin.CureModel }).Where(m => m < CureMode.Unknown).Distinct().OrderBy(m => m))
            {
                // ModeTexts is indexed by the enum's number, so CureMode values must stay in the
                // same order as that array.
                comBox_WorkMode.Items.Add(ModeTexts[(int)mode]);
            }
            // A file mode of Unknown or later falls back to the first listed mode. Otherwise the
            // file's mode text is selected, and that text is always in Items because the loop
            // above added it.
            comBox_WorkMode.SelectedItem = configBin.CureModel < CureMode.Unknown ? ModeTexts[(int)configBin.CureModel] : comBox_WorkMode.Items[0];
        }

        /// <summary>
        /// The block of the 7-, 8- or 5-series file that holds the T and ST settings.
        /// </summary>
        private ConfigD7 Block
        {
            // ConfigD7 can be assigned through this property in SaveSTshow, so it is a reference
            // type. Setting a value through Block therefore changes configBin's own D7, D8 or D5
            // object. The D8 cast means D8's type converts to ConfigD7.
            get { return ConfigDataBase.IsModel7() ? configBin.D7 : ConfigDataBase.IsModel8() ? (ConfigD7)configBin.D8 : configBin.D5; }
        }

        /// <summary>
        /// The double is converted to decimal before clamping. For example, 30.0 against a Maximum
        /// of 25 sets 25. A NaN or a value outside decimal's range throws on the cast.
        /// </summary>
        private static void Set(NumericUpDown box, double value)
        {
            box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)value));
        }

        /// <summary>
        /// Any index outside 0 to Count - 1 maps to -1, so index 5 in a three-item box clears the
        /// selection instead of throwing.
        /// </summary>
        private static void Set(ComboBox box, int index)
        {
            box.SelectedIndex = index >= 0 && index < box.Items.Count ? index : -1;
        }

        /// <summary>
        /// The unreadable case is reported here, not in the constructor, so the message box has a
        /// form to attach to. Close then dismisses the form before the user can edit anything.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (configBin == null)
            {
                // The message text comes from the resource key configUnreadable in the current
                // culture, with the form's caption as the title.
                MessageBox.Show(this, resourceManager.GetString("configUnreadable", MainForm.cultureInfo), Text);
                Close();
            }
        }

        /// <summary>
        /// Shows the rows of the mode chosen: each row's Tag lists the modes it belongs to.
        /// </summary>
        private void comBox_WorkMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is always one of the ModeTexts strings added by the constructor.
            string mode = (string)comBox_WorkMode.SelectedItem;
            foreach (Control control in table_Mode.Controls)
            {
                // Each control in table_Mode needs a string Tag, because a null Tag makes Split
                // throw. The match is on whole entries. A Tag of "BPAP-S|AutoBPAP-S" shows for
                // either of those modes, and "ASV" does not match "Auto ASV".
                control.Visible = ((string)control.Tag).Split('|').Contains(mode);
            }
        }

        /// <summary>
        /// The tube temperature applies to the heated tube only.
        /// </summary>
        private void Lab_Pipe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SaveParametersChs only stores the tube temperature while this box is enabled, so any
            // other pipe choice keeps the file's previous temperature.
            Lab_HeatTubeTem.Enabled = Lab_Pipe.SelectedIndex == 2;
        }

        /// <summary>
        /// Copies the T and ST pressures and the backup rate into the block of the card's layout.
        /// </summary>
        private void SaveSTshow()
        {
            // The branch matches the one the constructor used to fill these boxes, so values go
            // back to the block they came from.
            if (ConfigDataBase.IsModel6AddST())
            {
                configBin.D6ST.TInPressure = (double)Lab_TInPressure.Value;
                configBin.D6ST.TExPressue = (double)Lab_TExPressure.Value;
                configBin.D6ST.STInPressure = (double)Lab_STInPressure.Value;
                configBin.D6ST.STExPressue = (double)Lab_STExPressure.Value;
                // The decimal-to-byte cast drops any fraction, and a value above 255 throws. The
                // box's range keeps the rate within that.
                configBin.D6ST.BreathRate = (byte)Lab_BreathRate.Value;
            }
            else
            {
                // Through Block, this writes into D7, D8 or D5, whichever the layout selects.
                Block.TInPressure = (double)Lab_TInPressure.Value;
                Block.TExPressue = (double)Lab_TExPressure.Value;
                Block.STInPressure = (double)Lab_STInPressure.Value;
                Block.STExPressue = (double)Lab_STExPressure.Value;
                Block.BreathRate = (byte)Lab_BreathRate.Value;
            }
        }

        /// <summary>
        /// Close runs only after SaveParametersChs returns. An exception raised outside its
        /// 6-series try block skips the close and leaves the form open.
        /// </summary>
        private void Btn_Save_Click(object sender, EventArgs e)
        {
            SaveParametersChs();
            Close();
        }

        /// <summary>
        /// Edits live only in the controls until SaveParametersChs copies them, so closing here
        /// leaves configBin and the file unchanged.
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies the controls for the selected mode, then the shared controls, into configBin. It
        /// then rewrites configBin.FilePath in the layout ConfigDataBase reports. Fields of modes
        /// that are not selected keep the values read from the file, so switching modes does not
        /// reset them.
        /// </summary>
        private void SaveParametersChs()
        {
            // A mode must be selected, because a null SelectedItem throws on ToString. A text that
            // matches no case sets no mode fields, but the shared fields are still saved.
            switch (this.comBox_WorkMode.SelectedItem.ToString())
            {
                case "CPAP":
                    configBin.CureModel = CureMode.CPAP;
                    configBin.CpapPressure = (double)this.Lab_CpapPressure.Value;
                    break;

                case "APAP":
                    configBin.CureModel = CureMode.AUTO_CPAP;
                    configBin.AcpapMaxPressure = (double)this.Lab_MaxPressure.Value;
                    configBin.AcpapMinPressure = (double)this.Lab_MinPressure.Value;
                    break;

                case "BPAP-S":
                    configBin.CureModel = CureMode.S;
                    configBin.BpapInPressure = (double)this.Lab_InPressure.Value;
                    configBin.BpapExPressure = (double)this.Lab_ExPressure.Value;
                    // The decimal is truncated to a byte, so 2.0 is stored as 2.
                    configBin.inhaleSensitive = (byte)this.Lab_InhaleSensitive.Value;
                    // In the default unchecked context, no selection (-1) is stored as 255.
                    configBin.BreatheFit = (byte)(this.Lab_BreatheFit.SelectedIndex);
                    break;

                case "AutoBPAP-S":
                    configBin.CureModel = CureMode.AUTO_S;
                    configBin.AutosPressureSupport = (double)this.Lab_PressureSupport.Value;
                    configBin.AutosMaxPressure = (double)this.Lab_MaxInPressure.Value;
                    configBin.AutosMinPressure = (double)this.Lab_MinExPressure.Value;
                    configBin.inhaleSensitive = (byte)this.Lab_InhaleSensitive.Value;
                    configBin.BreatheFit = (byte)(this.Lab_BreatheFit.SelectedIndex);
                    break;

                case "BPAP-T":
                    configBin.CureModel = CureMode.T;
                    // T and ST store the same five values through SaveSTshow and differ only in
                    // CureModel.
                    SaveSTshow();
                    break;

                case "BPAP-ST":
                    configBin.CureModel = CureMode.ST;
                    SaveSTshow();
                    break;

                case "ASV":
                    configBin.CureModel = CureMode.ASV;
                    // The tenths conversion reverses the constructor's division. For example, 8.5
                    // becomes 85, and half steps times ten always give a whole number.
                    configBin.D8.AVAPSExPressure = (ushort)(this.Lab_asv_ExPressure.Value * 10);
                    configBin.D8.ASVMaxPS = (ushort)(this.Lab_asv_MaxPS.Value * 10);
                    configBin.D8.ASVMinPS = (ushort)(this.Lab_asv_MinPS.Value * 10);
                    // The slopes are stored one above the list index, so the first item is saved
                    // as 1 and no selection as 0.
                    configBin.D8.BoostSlope = (byte)(this.Lab_Boost_Slope.SelectedIndex + 1);
                    configBin.D8.BuckSlope = (byte)(this.Lab_Buck_Slope.SelectedIndex + 1);
                    break;

                case "Auto ASV":
                    configBin.CureModel = CureMode.AutoASV;
                    // The Auto ASV pressures use the same tenths conversion as ASV. The slopes are
                    // shared with ASV, so saving either mode overwrites the other's slopes.
                    configBin.D8.AutoASVMaxExPressure = (ushort)(this.Lab_autoASV_MaxExPressure.Value * 10);
                    configBin.D8.AutoASVMinExPressure = (ushort)(this.Lab_autoASV_MinExPressure.Value * 10);
                    configBin.D8.AutoASVMaxPS = (ushort)(this.Lab_autoASV_MaxPS.Value * 10);
                    configBin.D8.AutoASVMinPS = (ushort)(this.Lab_autoASV_MinPS.Value * 10);
                    configBin.D8.BoostSlope = (byte)(this.Lab_Boost_Slope.SelectedIndex + 1);
                    configBin.D8.BuckSlope = (byte)(this.Lab_Buck_Slope.SelectedIndex + 1);
                    break;
            }
            // From here on, each field is saved whatever mode is selected.
            configBin.StartPressure = (double)this.Lab_StartPressure.Value;
            configBin.CureDelay = (byte)this.Lab_CureDelay.Value;
            // A list position of -1 (no selection) is saved as 255 in the unchecked byte cast.
            configBin.DepType = (byte)this.Lab_DepType.SelectedIndex;
            configBin.DepLevel = (byte)this.Lab_DepLevel.SelectedIndex;
            configBin.HumidifyLevel = (byte)this.Lab_HumidifyLevel.SelectedIndex;
            // The temperature is taken only when the heated tube is chosen and only if it is
            // between 16 (0x10) and 30 inclusive. For example, 31 or 15 keeps the previous
            // HeatTubeTem.
            if (this.Lab_HeatTubeTem.Enabled)
            {
                byte temperature = (byte)this.Lab_HeatTubeTem.Value;
                if ((temperature <= 30) && (temperature >= 0x10))
                {
                    configBin.HeatTubeTem = temperature;
                }
            }
            // With no selection, -1 becomes the char 0xFFFF. The 6-series writer casts that to the
            // byte 0xFF.
            configBin.smartTemCtrl = (char)this.Lab_SmartTemCtrl.SelectedIndex;
            // This matches the constructor, which shows the smart on/off row only for the plain
            // 6-series layout. For other layouts, the file's value is kept.
            if (ConfigDataBase.IsModel6())
            {
                configBin.smartOnOff = (char)this.Lab_SmartOnOff.SelectedIndex;
            }
            configBin.Mask = (byte)this.Lab_Mask.SelectedIndex;
            configBin.Pipe = (byte)this.Lab_Pipe.SelectedIndex;
            // With no file path, the edits stay in configBin and nothing is written.
            if (!string.IsNullOrEmpty(configBin.FilePath))
            {
                // FileMode.Create truncates an existing file, so the layout below must write every
                // byte of it again, reserved runs included.
                FileStream output = new FileStream(configBin.FilePath, FileMode.Create);
                BinaryWriter writer = new BinaryWriter(output);
                // Twenty zero bytes serve as filler for reserved runs whose saved ByteList does
                // not have the expected count. Twenty is the longest such run, in the 7-series
                // layout.
                byte[] buffer = new byte[0x14];
                // The four layouts are checked in this order and at most one runs. The 6-series
                // layout builds its checksum over a mirror array. The others XOR as they write.
                if (ConfigDataBase.IsModel6() || ConfigDataBase.IsModel6AddST())
                {
                    // 126 bytes of room. The writes below fill 97: 8 single bytes, 9 doubles of 8
                    // bytes each, 16 single bytes and the constant 1.
                    byte[] sendData = new byte[0x7e];
                    // iCrc is both the next free slot and, after the last write, the number of
                    // bytes the checksum covers.
                    int iCrc = 0;
                    byte checkSum = 0;
                    try
                    {
                        // Each value is written to the file and copied into sendData in the same
                        // order, so the checksum covers what precedes it in the file.
                        writer.Write((byte)configBin.CureModel);
                        sendData[iCrc++] = (byte)configBin.CureModel;
                        writer.Write(configBin.CureDelay);
                        sendData[iCrc++] = configBin.CureDelay;
                        writer.Write(configBin.DepType);
                        sendData[iCrc++] = configBin.DepType;
                        writer.Write(configBin.DepLevel);
                        sendData[iCrc++] = configBin.DepLevel;
                        writer.Write(configBin.Mask);
                        sendData[iCrc++] = configBin.Mask;
                        writer.Write(configBin.Pipe);
                        sendData[iCrc++] = configBin.Pipe;
                        writer.Write(configBin.inhaleSensitive);
                        sendData[iCrc++] = configBin.inhaleSensitive;
                        writer.Write(configBin.BreatheFit);
                        sendData[iCrc++] = configBin.BreatheFit;
                        // Each double takes 8 bytes in the file, and its 8 GetBytes bytes are
                        // copied into sendData one by one.
                        writer.Write(configBin.CpapPressure);
                        byte[] pressureBytes = BitConverter.GetBytes(configBin.CpapPressure);
                        int cpapIndex = 0;
                        while (cpapIndex < 8)
                        {
                            sendData[iCrc++] = pressureBytes[cpapIndex];
                            cpapIndex++;
                        }
                        writer.Write(configBin.AcpapMaxPressure);
                        pressureBytes = BitConverter.GetBytes(configBin.AcpapMaxPressure);
                        int acpapMaxIndex = 0;
                        while (acpapMaxIndex < 8)
                        {
                            sendData[iCrc++] = pressureBytes[acpapMaxIndex];
                            acpapMaxIndex++;
                        }
                        writer.Write(configBin.AcpapMinPressure);
                        pressureBytes = BitConverter.GetBytes(configBin.AcpapMinPressure);
                        int acpapMinIndex = 0;
                        while (acpapMinIndex < 8)
                        {
                            sendData[iCrc++] = pressureBytes[acpapMinIndex];
                            acpapMinIndex++;
                        }
                        writer.Write(configBin.BpapInPressure);
                        pressureBytes = BitConverter.GetBytes(configBin.BpapInPressure);
                        int bpapInIndex = 0;
                        while (bpapInIndex < 8)
                        {
                            sendData[iCrc++] = pressureBytes[bpapInIndex];
                            bpapInIndex++;
                        }
                        writer.Write(configBin.BpapExPressure);
                        pressureBytes = BitConverter.GetBytes(configBin.BpapExPressure);
                        int bpapExIndex = 0;
                        while (bpapExIndex < 8)
                        {
                            sendData[iCrc++] = pressureBytes[bpapExIndex];
                            bpapExIndex++;
                        }
                        writer.Write(configBin.AutosMaxPressure);
                        pressureBytes = BitConverter.GetBytes(configBin.AutosMaxPressure);
                        int autosMaxIndex = 0;
                        while (autosMaxIndex < 8)
                        {
                            sendData[iCrc++] = pressureBytes[autosMaxIndex];
                            autosMaxIndex++;
                        }
                        writer.Write(configBin.AutosMinPressure);
                        pressureBytes = BitConverter.GetBytes(configBin.AutosMinPressure);
                        int autosMinIndex = 0;
                        while (autosMinIndex < 8)
                        {
                            sendData[iCrc++] = pressureBytes[autosMinIndex];
                            autosMinIndex++;
                        }
                        writer.Write(configBin.AutosPressureSupport);
                        pressureBytes = BitConverter.GetBytes(configBin.AutosPressureSupport);
                        int autosSupportIndex = 0;
                        while (autosSupportIndex < 8)
                        {
                            sendData[iCrc++] = pressureBytes[autosSupportIndex];
                            autosSupportIndex++;
                        }
                        // StartPressure is the ninth double, which brings sendData to 80 bytes.
                        writer.Write(configBin.StartPressure);
                        pressureBytes = BitConverter.GetBytes(configBin.StartPressure);
                        for (int i = 0; i < 8; i++)
                        {
                            sendData[iCrc++] = pressureBytes[i];
                        }
                        writer.Write(configBin.sleepQuality);
                        sendData[iCrc++] = configBin.sleepQuality;
                        // The chars are cast to byte so each takes one byte, matching the byte
                        // copied into sendData.
                        writer.Write((byte)configBin.smartTemCtrl);
                        sendData[iCrc++] = (byte)configBin.smartTemCtrl;
                        writer.Write((byte)configBin.smartOnOff);
                        sendData[iCrc++] = (byte)configBin.smartOnOff;
                        writer.Write(configBin.promptOnOff);
                        sendData[iCrc++] = configBin.promptOnOff;
                        writer.Write(configBin.alarmType);
                        sendData[iCrc++] = configBin.alarmType;
                        writer.Write(configBin.hour);
                        sendData[iCrc++] = configBin.hour;
                        writer.Write(configBin.minute);
                        sendData[iCrc++] = configBin.minute;
                        writer.Write(configBin.durationTime);
                        sendData[iCrc++] = configBin.durationTime;
                        writer.Write(configBin.alarmCounts);
                        sendData[iCrc++] = configBin.alarmCounts;
                        writer.Write(configBin.intervalTime);
                        sendData[iCrc++] = configBin.intervalTime;
                        writer.Write(configBin.alarmVoice);
                        sendData[iCrc++] = configBin.alarmVoice;
                        // Version and model bytes are written back as read, because this form
                        // never edits them.
                        writer.Write(configBin.Vesion_Interger);
                        sendData[iCrc++] = configBin.Vesion_Interger;
                        writer.Write(configBin.Version_Decimal);
                        sendData[iCrc++] = configBin.Version_Decimal;
                        writer.Write(configBin.Model);
                        sendData[iCrc++] = configBin.Model;
                        writer.Write(configBin.HumidifyLevel);
                        sendData[iCrc++] = configBin.HumidifyLevel;
                        writer.Write(configBin.HeatTubeTem);
                        sendData[iCrc++] = configBin.HeatTubeTem;
                        // A constant 1 closes the checksummed run at 97 bytes.
                        writer.Write((byte)1);
                        sendData[iCrc++] = 1;
                        // The checksum is the XOR of the 97 bytes. For example, the bytes 0x03 and
                        // 0x05 alone would give 0x06.
                        for (int j = 0; j < iCrc; j++)
                        {
                            checkSum = (byte)(checkSum ^ sendData[j]);
                        }
                        // The checksum byte is followed by six zero bytes, which it does not
                        // cover. That puts the plain 6-series file at 104 bytes.
                        writer.Write(checkSum);
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                        // Only the 6-series file with ST has this tail. It sits after the checksum
                        // and is not covered by it. Its pressures are written as 8-byte doubles,
                        // while the other layouts use floats.
                        if (ConfigDataBase.IsModel6AddST())
                        {
                            writer.Write(configBin.D6ST.TriSen);
                            writer.Write(configBin.D6ST.SwiTime);
                            writer.Write(configBin.D6ST.BoostSlope);
                            writer.Write(configBin.D6ST.BuckSlope);
                            writer.Write(configBin.D6ST.BreathRatio);
                            writer.Write(configBin.D6ST.BreathRate);
                            // Two zero bytes separate the backup rate from the four pressures.
                            writer.Write((byte)0);
                            writer.Write((byte)0);
                            writer.Write(configBin.D6ST.TInPressure);
                            writer.Write(configBin.D6ST.TExPressue);
                            writer.Write(configBin.D6ST.STInPressure);
                            writer.Write(configBin.D6ST.STExPressue);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A write error inside the 6-series branch is shown with the exception
                        // message and closes both streams.
                        MessageBox.Show("保存失败," + ex.Message);
                        writer.Close();
                        output.Close();
                    }
                }
                else if (ConfigDataBase.IsModel7())
                {
                    // The 7-series layout starts with the fixed byte 170, which also seeds the
                    // checksum. Every later byte, reserved runs included, is XORed in, and the
                    // checksum is the last byte written.
                    byte checkSum;
                    writer.Write((byte)170);
                    checkSum = 170;
                    // Display and device fields come from D7, while Pipe, Mask, AiAlarm and
                    // LeakAlarm are shared fields that this form may have edited.
                    writer.Write(configBin.D7.Language);
                    checkSum = (byte)(checkSum ^ configBin.D7.Language);
                    writer.Write(configBin.D7.Light);
                    checkSum = (byte)(checkSum ^ configBin.D7.Light);
                    writer.Write(configBin.D7.BackLight);
                    checkSum = (byte)(checkSum ^ configBin.D7.BackLight);
                    writer.Write(configBin.D7.Screensaver);
                    checkSum = (byte)(checkSum ^ configBin.D7.Screensaver);
                    writer.Write(configBin.Pipe);
                    checkSum = (byte)(checkSum ^ configBin.Pipe);
                    writer.Write(configBin.Mask);
                    checkSum = (byte)(checkSum ^ configBin.Mask);
                    writer.Write(configBin.D7.IntelligentStart);
                    checkSum = (byte)(checkSum ^ configBin.D7.IntelligentStart);
                    writer.Write(configBin.D7.IntelligentStop);
                    checkSum = (byte)(checkSum ^ configBin.D7.IntelligentStop);
                    writer.Write(configBin.D7.FlightMode);
                    checkSum = (byte)(checkSum ^ configBin.D7.FlightMode);
                    writer.Write(configBin.D7.TemperatureUnit);
                    checkSum = (byte)(checkSum ^ configBin.D7.TemperatureUnit);
                    writer.Write(configBin.AiAlarm);
                    checkSum = (byte)(checkSum ^ configBin.AiAlarm);
                    writer.Write(configBin.D7.MvAlarm);
                    checkSum = (byte)(checkSum ^ configBin.D7.MvAlarm);
                    writer.Write(configBin.LeakAlarm);
                    checkSum = (byte)(checkSum ^ configBin.LeakAlarm);
                    // GetBytes is given the same value and type as Write, so the checksum covers
                    // every byte the writer emits for TvAlarm.
                    writer.Write(configBin.D7.TvAlarm);
                    foreach (byte item in BitConverter.GetBytes(configBin.D7.TvAlarm))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // Reserved bytes kept from reading are written back unchanged only when there
                    // are exactly 16 of them. Otherwise 16 zero bytes are written, which leave the
                    // XOR unchanged.
                    if (configBin.ByteList1.Count == 0x10)
                    {
                        foreach (byte item in configBin.ByteList1)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write(buffer, 0, 0x10);
                    }
                    writer.Write(configBin.D7.Period);
                    foreach (byte item in BitConverter.GetBytes(configBin.D7.Period))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D7.UseDays);
                    foreach (byte item in BitConverter.GetBytes(configBin.D7.UseDays))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D7.Use4Days);
                    foreach (byte item in BitConverter.GetBytes(configBin.D7.Use4Days))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // The short 0 writes the same two zero bytes the list would otherwise supply.
                    if (configBin.ByteList2.Count == 2)
                    {
                        foreach (byte item in configBin.ByteList2)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write((short)0);
                    }
                    // This layout stores pressures as 4-byte floats. Casting from double keeps
                    // half-step values such as 8.5 exact.
                    writer.Write((float)configBin.D7.InsDiDingPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.InsDiDingPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D7.EpapDiDingPressre);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.EpapDiDingPressre))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D7.LeakFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.LeakFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D7.AhiFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.AhiFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D7.AiFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.AiFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D7.HiFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.HiFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D7.CsaFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.CsaFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D7.CsrFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.CsrFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D7.PbFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.PbFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D7.SnoreFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.SnoreFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // The third reserved run is another 16 bytes, with zero filler as before.
                    if (configBin.ByteList3.Count == 0x10)
                    {
                        foreach (byte item in configBin.ByteList3)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write(buffer, 0, 0x10);
                    }
                    // The treatment section starts with the mode as one byte, followed by the
                    // single-byte settings.
                    writer.Write((byte)configBin.CureModel);
                    checkSum = (byte)(checkSum ^ ((byte)configBin.CureModel));
                    writer.Write(configBin.CureDelay);
                    checkSum = (byte)(checkSum ^ configBin.CureDelay);
                    writer.Write(configBin.HumidifyLevel);
                    checkSum = (byte)(checkSum ^ configBin.HumidifyLevel);
                    writer.Write(configBin.HeatTubeTem);
                    checkSum = (byte)(checkSum ^ configBin.HeatTubeTem);
                    writer.Write(configBin.DepType);
                    checkSum = (byte)(checkSum ^ configBin.DepType);
                    writer.Write(configBin.DepLevel);
                    checkSum = (byte)(checkSum ^ configBin.DepLevel);
                    writer.Write(configBin.BreatheFit);
                    checkSum = (byte)(checkSum ^ configBin.BreatheFit);
                    // TriSen through BreathRatio are not edited here and are written back as read.
                    // BreathRate may have been changed by SaveSTshow.
                    writer.Write(configBin.D7.TriSen);
                    checkSum = (byte)(checkSum ^ configBin.D7.TriSen);
                    writer.Write(configBin.D7.SwiTime);
                    checkSum = (byte)(checkSum ^ configBin.D7.SwiTime);
                    writer.Write(configBin.D7.BoostSlope);
                    checkSum = (byte)(checkSum ^ configBin.D7.BoostSlope);
                    writer.Write(configBin.D7.BuckSlope);
                    checkSum = (byte)(checkSum ^ configBin.D7.BuckSlope);
                    writer.Write(configBin.D7.BreathRatio);
                    checkSum = (byte)(checkSum ^ configBin.D7.BreathRatio);
                    writer.Write(configBin.D7.BreathRate);
                    checkSum = (byte)(checkSum ^ configBin.D7.BreathRate);
                    writer.Write(configBin.exhaleSen);
                    checkSum = (byte)(checkSum ^ configBin.exhaleSen);
                    // Two reserved bytes, zero-filled when the saved list has another count.
                    if (configBin.ByteList4.Count == 2)
                    {
                        foreach (byte item in configBin.ByteList4)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                    }
                    // The nine shared pressures follow as floats in a fixed order. Reordering them
                    // would shift every later field.
                    writer.Write((float)configBin.CpapPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.CpapPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AcpapMaxPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AcpapMaxPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AcpapMinPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AcpapMinPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.BpapInPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.BpapInPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.BpapExPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.BpapExPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AutosMaxPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AutosMaxPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AutosMinPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AutosMinPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AutosPressureSupport);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AutosPressureSupport))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.StartPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.StartPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // The T and ST pressures come from D7, where SaveSTshow put them through
                    // Block.
                    writer.Write((float)configBin.D7.TInPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.TInPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D7.TExPressue);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.TExPressue))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D7.STInPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.STInPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D7.STExPressue);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D7.STExPressue))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // The 20-byte run uses all of buffer when the saved list is missing or the
                    // wrong size.
                    if (configBin.ByteList5.Count == 20)
                    {
                        foreach (byte item in configBin.ByteList5)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write(buffer, 0, 20);
                    }
                    // Version and model bytes are passed through, and a constant 1 follows them.
                    writer.Write(configBin.Vesion_Interger);
                    checkSum = (byte)(checkSum ^ configBin.Vesion_Interger);
                    writer.Write(configBin.Version_Decimal);
                    checkSum = (byte)(checkSum ^ configBin.Version_Decimal);
                    writer.Write(configBin.Model);
                    checkSum = (byte)(checkSum ^ configBin.Model);
                    writer.Write((byte)1);
                    checkSum = (byte)(checkSum ^ 1);
                    // Three trailing reserved bytes, then the checksum.
                    if (configBin.ByteList6.Count == 3)
                    {
                        foreach (byte item in configBin.ByteList6)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                    }
                    // The checksum covers every byte from the leading 170 onward.
                    writer.Write(checkSum);
                }
                else if (ConfigDataBase.IsModel8())
                {
                    // The 8-series layout follows the 7-series scheme with the leading byte 0xbb,
                    // but its reserved runs have different sizes and it adds ASV and AVAPS fields.
                    byte checkSum;
                    writer.Write((byte)0xbb);
                    checkSum = 0xbb;
                    writer.Write(configBin.D8.Language);
                    checkSum = (byte)(checkSum ^ configBin.D8.Language);
                    writer.Write(configBin.D8.Light);
                    checkSum = (byte)(checkSum ^ configBin.D8.Light);
                    writer.Write(configBin.D8.BackLight);
                    checkSum = (byte)(checkSum ^ configBin.D8.BackLight);
                    writer.Write(configBin.D8.Screensaver);
                    checkSum = (byte)(checkSum ^ configBin.D8.Screensaver);
                    writer.Write(configBin.Pipe);
                    checkSum = (byte)(checkSum ^ configBin.Pipe);
                    writer.Write(configBin.Mask);
                    checkSum = (byte)(checkSum ^ configBin.Mask);
                    writer.Write(configBin.D8.IntelligentStart);
                    checkSum = (byte)(checkSum ^ configBin.D8.IntelligentStart);
                    writer.Write(configBin.D8.IntelligentStop);
                    checkSum = (byte)(checkSum ^ configBin.D8.IntelligentStop);
                    writer.Write(configBin.D8.FlightMode);
                    checkSum = (byte)(checkSum ^ configBin.D8.FlightMode);
                    writer.Write(configBin.D8.TemperatureUnit);
                    checkSum = (byte)(checkSum ^ configBin.D8.TemperatureUnit);
                    writer.Write(configBin.AiAlarm);
                    checkSum = (byte)(checkSum ^ configBin.AiAlarm);
                    writer.Write(configBin.D8.MvAlarm);
                    checkSum = (byte)(checkSum ^ configBin.D8.MvAlarm);
                    writer.Write(configBin.LeakAlarm);
                    checkSum = (byte)(checkSum ^ configBin.LeakAlarm);
                    writer.Write(configBin.D8.TvAlarm);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.TvAlarm))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // Two 8-series-only bytes follow the TvAlarm field.
                    writer.Write(configBin.D8.SmartHumiAdjust);
                    checkSum = (byte)(checkSum ^ configBin.D8.SmartHumiAdjust);
                    writer.Write(configBin.D8.PressureMemory);
                    checkSum = (byte)(checkSum ^ configBin.D8.PressureMemory);
                    // The ASV support values are written in their stored tenths, two bytes each
                    // for the ushort values the form saves.
                    writer.Write(configBin.D8.AutoASVMaxPS);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.AutoASVMaxPS))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D8.AutoASVMinPS);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.AutoASVMinPS))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D8.ASVMaxPS);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.ASVMaxPS))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D8.ASVMinPS);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.ASVMinPS))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D8.MachineModule);
                    checkSum = (byte)(checkSum ^ configBin.D8.MachineModule);
                    writer.Write(configBin.D8.AliyundataCon);
                    checkSum = (byte)(checkSum ^ configBin.D8.AliyundataCon);
                    writer.Write(configBin.D8.TimePlaceCon);
                    checkSum = (byte)(checkSum ^ configBin.D8.TimePlaceCon);
                    // In this layout ByteList1 holds 3 bytes, not 16. How long each list is
                    // depends on the layout that was read.
                    if (configBin.ByteList1.Count == 3)
                    {
                        foreach (byte item in configBin.ByteList1)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write(buffer, 0, 3);
                    }
                    // Period and the use-day counters are written back unchanged, each with all of
                    // its bytes in the checksum.
                    writer.Write(configBin.D8.Period);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.Period))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D8.UseDays);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.UseDays))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D8.Use4Days);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.Use4Days))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    if (configBin.ByteList2.Count == 2)
                    {
                        foreach (byte item in configBin.ByteList2)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write((short)0);
                    }
                    // Ten float statistics values follow, written back as read.
                    writer.Write((float)configBin.D8.InsDiDingPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.InsDiDingPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D8.EpapDiDingPressre);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.EpapDiDingPressre))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D8.LeakFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.LeakFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D8.AhiFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.AhiFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D8.AiFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.AiFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D8.HiFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.HiFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D8.CsaFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.CsaFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D8.CsrFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.CsrFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D8.PbFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.PbFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D8.SnoreFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.SnoreFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // A 16-byte reserved run precedes the treatment section, the same as in the
                    // 7-series layout.
                    if (configBin.ByteList3.Count == 0x10)
                    {
                        foreach (byte item in configBin.ByteList3)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write(buffer, 0, 0x10);
                    }
                    writer.Write((byte)configBin.CureModel);
                    checkSum = (byte)(checkSum ^ ((byte)configBin.CureModel));
                    writer.Write(configBin.CureDelay);
                    checkSum = (byte)(checkSum ^ configBin.CureDelay);
                    writer.Write(configBin.HumidifyLevel);
                    checkSum = (byte)(checkSum ^ configBin.HumidifyLevel);
                    writer.Write(configBin.HeatTubeTem);
                    checkSum = (byte)(checkSum ^ configBin.HeatTubeTem);
                    writer.Write(configBin.DepType);
                    checkSum = (byte)(checkSum ^ configBin.DepType);
                    writer.Write(configBin.DepLevel);
                    checkSum = (byte)(checkSum ^ configBin.DepLevel);
                    writer.Write(configBin.BreatheFit);
                    checkSum = (byte)(checkSum ^ configBin.BreatheFit);
                    writer.Write(configBin.D8.TriSen);
                    checkSum = (byte)(checkSum ^ configBin.D8.TriSen);
                    writer.Write(configBin.D8.SwiTime);
                    checkSum = (byte)(checkSum ^ configBin.D8.SwiTime);
                    writer.Write(configBin.D8.BoostSlope);
                    checkSum = (byte)(checkSum ^ configBin.D8.BoostSlope);
                    writer.Write(configBin.D8.BuckSlope);
                    checkSum = (byte)(checkSum ^ configBin.D8.BuckSlope);
                    writer.Write(configBin.D8.BreathRatio);
                    checkSum = (byte)(checkSum ^ configBin.D8.BreathRatio);
                    writer.Write(configBin.D8.BreathRate);
                    checkSum = (byte)(checkSum ^ configBin.D8.BreathRate);
                    writer.Write(configBin.exhaleSen);
                    checkSum = (byte)(checkSum ^ configBin.exhaleSen);
                    // The 8-series layout adds the ST inhale time limits after exhaleSen, where
                    // the 7-series layout has two reserved bytes.
                    writer.Write(configBin.D8.STInhaleTimeMax);
                    checkSum = (byte)(checkSum ^ configBin.D8.STInhaleTimeMax);
                    writer.Write(configBin.D8.STInhaleTimeMin);
                    checkSum = (byte)(checkSum ^ configBin.D8.STInhaleTimeMin);
                    writer.Write((float)configBin.CpapPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.CpapPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AcpapMaxPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AcpapMaxPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AcpapMinPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AcpapMinPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.BpapInPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.BpapInPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.BpapExPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.BpapExPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AutosMaxPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AutosMaxPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AutosMinPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AutosMinPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AutosPressureSupport);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AutosPressureSupport))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.StartPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.StartPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // The T and ST pressures come from D8, which is the object Block returns for
                    // this layout.
                    writer.Write((float)configBin.D8.TInPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.TInPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D8.TExPressue);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.TExPressue))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D8.STInPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.STInPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D8.STExPressue);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D8.STExPressue))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // The shared minimum pressure support is written as a float. The form does not
                    // edit it.
                    writer.Write((float)configBin.AutosMinPressureSupport);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AutosMinPressureSupport))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // The AVAPS values and target flow are written in their stored types and are
                    // not edited here.
                    writer.Write(configBin.D8.AVAPSMaxInPressure);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.AVAPSMaxInPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D8.AVAPSMinInPressure);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.AVAPSMinInPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D8.TargetFlow);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.TargetFlow))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // AVAPSExPressure carries the ASV exhale pressure in tenths, as saved in the
                    // ASV case.
                    writer.Write(configBin.D8.AVAPSExPressure);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.AVAPSExPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D8.AVAPSSwitch);
                    checkSum = (byte)(checkSum ^ configBin.D8.AVAPSSwitch);
                    writer.Write(configBin.D8.TargetMV);
                    checkSum = (byte)(checkSum ^ configBin.D8.TargetMV);
                    // The Auto ASV exhale limits saved in the Auto ASV case, two bytes each.
                    writer.Write(configBin.D8.AutoASVMaxExPressure);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.AutoASVMaxExPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D8.AutoASVMinExPressure);
                    foreach (byte item in BitConverter.GetBytes(configBin.D8.AutoASVMinExPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D8.TInhaleTime);
                    checkSum = (byte)(checkSum ^ configBin.D8.TInhaleTime);
                    // A single reserved byte, zero when the saved list has another count.
                    if (configBin.ByteList4.Count == 1)
                    {
                        foreach (byte item in configBin.ByteList4)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write((byte)0);
                    }
                    // The tail is the same as in the 7-series layout: version, model and the
                    // constant 1.
                    writer.Write(configBin.Vesion_Interger);
                    checkSum = (byte)(checkSum ^ configBin.Vesion_Interger);
                    writer.Write(configBin.Version_Decimal);
                    checkSum = (byte)(checkSum ^ configBin.Version_Decimal);
                    writer.Write(configBin.Model);
                    checkSum = (byte)(checkSum ^ configBin.Model);
                    writer.Write((byte)1);
                    checkSum = (byte)(checkSum ^ 1);
                    // Three reserved bytes, then the checksum.
                    if (configBin.ByteList5.Count == 3)
                    {
                        foreach (byte item in configBin.ByteList5)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                    }
                    writer.Write(checkSum);
                }
                else if (ConfigDataBase.IsModel5())
                {
                    // The 5-series layout uses the same scheme with the leading byte 0xcc and its
                    // own reserved run sizes.
                    byte checkSum;
                    writer.Write((byte)0xcc);
                    checkSum = 0xcc;
                    writer.Write(configBin.D5.Language);
                    checkSum = (byte)(checkSum ^ configBin.D5.Language);
                    writer.Write(configBin.D5.Light);
                    checkSum = (byte)(checkSum ^ configBin.D5.Light);
                    writer.Write(configBin.D5.BackLight);
                    checkSum = (byte)(checkSum ^ configBin.D5.BackLight);
                    writer.Write(configBin.D5.Screensaver);
                    checkSum = (byte)(checkSum ^ configBin.D5.Screensaver);
                    writer.Write(configBin.Pipe);
                    checkSum = (byte)(checkSum ^ configBin.Pipe);
                    writer.Write(configBin.Mask);
                    checkSum = (byte)(checkSum ^ configBin.Mask);
                    writer.Write(configBin.D5.IntelligentStart);
                    checkSum = (byte)(checkSum ^ configBin.D5.IntelligentStart);
                    writer.Write(configBin.D5.IntelligentStop);
                    checkSum = (byte)(checkSum ^ configBin.D5.IntelligentStop);
                    writer.Write(configBin.D5.FlightMode);
                    checkSum = (byte)(checkSum ^ configBin.D5.FlightMode);
                    writer.Write(configBin.D5.TemperatureUnit);
                    checkSum = (byte)(checkSum ^ configBin.D5.TemperatureUnit);
                    writer.Write(configBin.AiAlarm);
                    checkSum = (byte)(checkSum ^ configBin.AiAlarm);
                    writer.Write(configBin.D5.MvAlarm);
                    checkSum = (byte)(checkSum ^ configBin.D5.MvAlarm);
                    writer.Write(configBin.LeakAlarm);
                    checkSum = (byte)(checkSum ^ configBin.LeakAlarm);
                    writer.Write(configBin.D5.TvAlarm);
                    foreach (byte item in BitConverter.GetBytes(configBin.D5.TvAlarm))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // The first reserved run here is 11 bytes.
                    if (configBin.ByteList1.Count == 11)
                    {
                        foreach (byte item in configBin.ByteList1)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write(buffer, 0, 11);
                    }
                    // Two 5-series-only bytes sit between the first and second reserved runs.
                    writer.Write(configBin.D5.yunTransfer);
                    checkSum = (byte)(checkSum ^ configBin.D5.yunTransfer);
                    writer.Write(configBin.D5.TimeZone);
                    checkSum = (byte)(checkSum ^ configBin.D5.TimeZone);
                    // The second reserved run is 3 bytes.
                    if (configBin.ByteList2.Count == 3)
                    {
                        foreach (byte item in configBin.ByteList2)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write(buffer, 0, 3);
                    }
                    writer.Write(configBin.D5.Period);
                    foreach (byte item in BitConverter.GetBytes(configBin.D5.Period))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D5.UseDays);
                    foreach (byte item in BitConverter.GetBytes(configBin.D5.UseDays))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write(configBin.D5.Use4Days);
                    foreach (byte item in BitConverter.GetBytes(configBin.D5.Use4Days))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // A 2-byte reserved run, written as a zero short when the list has another
                    // count.
                    if (configBin.ByteList3.Count == 2)
                    {
                        foreach (byte item in configBin.ByteList3)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write((short)0);
                    }
                    // The ten statistics floats come from D5.
                    writer.Write((float)configBin.D5.InsDiDingPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.InsDiDingPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D5.EpapDiDingPressre);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.EpapDiDingPressre))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D5.LeakFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.LeakFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D5.AhiFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.AhiFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D5.AiFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.AiFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D5.HiFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.HiFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D5.CsaFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.CsaFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D5.CsrFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.CsrFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D5.PbFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.PbFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D5.SnoreFloat);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.SnoreFloat))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // A 16-byte reserved run precedes the treatment section.
                    if (configBin.ByteList4.Count == 0x10)
                    {
                        foreach (byte item in configBin.ByteList4)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write(buffer, 0, 0x10);
                    }
                    // The treatment section has the same field order as the 8-series layout,
                    // including the ST inhale time limits.
                    writer.Write((byte)configBin.CureModel);
                    checkSum = (byte)(checkSum ^ ((byte)configBin.CureModel));
                    writer.Write(configBin.CureDelay);
                    checkSum = (byte)(checkSum ^ configBin.CureDelay);
                    writer.Write(configBin.HumidifyLevel);
                    checkSum = (byte)(checkSum ^ configBin.HumidifyLevel);
                    writer.Write(configBin.HeatTubeTem);
                    checkSum = (byte)(checkSum ^ configBin.HeatTubeTem);
                    writer.Write(configBin.DepType);
                    checkSum = (byte)(checkSum ^ configBin.DepType);
                    writer.Write(configBin.DepLevel);
                    checkSum = (byte)(checkSum ^ configBin.DepLevel);
                    writer.Write(configBin.BreatheFit);
                    checkSum = (byte)(checkSum ^ configBin.BreatheFit);
                    writer.Write(configBin.D5.TriSen);
                    checkSum = (byte)(checkSum ^ configBin.D5.TriSen);
                    writer.Write(configBin.D5.SwiTime);
                    checkSum = (byte)(checkSum ^ configBin.D5.SwiTime);
                    writer.Write(configBin.D5.BoostSlope);
                    checkSum = (byte)(checkSum ^ configBin.D5.BoostSlope);
                    writer.Write(configBin.D5.BuckSlope);
                    checkSum = (byte)(checkSum ^ configBin.D5.BuckSlope);
                    writer.Write(configBin.D5.BreathRatio);
                    checkSum = (byte)(checkSum ^ configBin.D5.BreathRatio);
                    writer.Write(configBin.D5.BreathRate);
                    checkSum = (byte)(checkSum ^ configBin.D5.BreathRate);
                    writer.Write(configBin.exhaleSen);
                    checkSum = (byte)(checkSum ^ configBin.exhaleSen);
                    writer.Write(configBin.D5.STInhaleTimeMax);
                    checkSum = (byte)(checkSum ^ configBin.D5.STInhaleTimeMax);
                    writer.Write(configBin.D5.STInhaleTimeMin);
                    checkSum = (byte)(checkSum ^ configBin.D5.STInhaleTimeMin);
                    writer.Write((float)configBin.CpapPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.CpapPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AcpapMaxPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AcpapMaxPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AcpapMinPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AcpapMinPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.BpapInPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.BpapInPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.BpapExPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.BpapExPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AutosMaxPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AutosMaxPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AutosMinPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AutosMinPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.AutosPressureSupport);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AutosPressureSupport))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.StartPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.StartPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // The T and ST pressures come from D5, the block Block returns for this
                    // layout.
                    writer.Write((float)configBin.D5.TInPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.TInPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D5.TExPressue);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.TExPressue))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D5.STInPressure);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.STInPressure))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    writer.Write((float)configBin.D5.STExPressue);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.D5.STExPressue))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    // Unlike the 8-series layout, no AVAPS fields follow the minimum pressure
                    // support. A 14-byte reserved run comes next instead.
                    writer.Write((float)configBin.AutosMinPressureSupport);
                    foreach (byte item in BitConverter.GetBytes((float)configBin.AutosMinPressureSupport))
                    {
                        checkSum = (byte)(checkSum ^ item);
                    }
                    if (configBin.ByteList5.Count == 14)
                    {
                        foreach (byte item in configBin.ByteList5)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write(buffer, 0, 14);
                    }
                    // TInhaleTime is followed by one reserved byte.
                    writer.Write(configBin.D5.TInhaleTime);
                    checkSum = (byte)(checkSum ^ configBin.D5.TInhaleTime);
                    if (configBin.ByteList6.Count == 1)
                    {
                        foreach (byte item in configBin.ByteList6)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write((byte)0);
                    }
                    // The version, model and constant-1 tail is the same as in the other layouts.
                    writer.Write(configBin.Vesion_Interger);
                    checkSum = (byte)(checkSum ^ configBin.Vesion_Interger);
                    writer.Write(configBin.Version_Decimal);
                    checkSum = (byte)(checkSum ^ configBin.Version_Decimal);
                    writer.Write(configBin.Model);
                    checkSum = (byte)(checkSum ^ configBin.Model);
                    writer.Write((byte)1);
                    checkSum = (byte)(checkSum ^ 1);
                    // Three trailing reserved bytes, then the checksum over everything from 0xcc
                    // onward.
                    if (configBin.ByteList7.Count == 3)
                    {
                        foreach (byte item in configBin.ByteList7)
                        {
                            checkSum = (byte)(checkSum ^ item);
                            writer.Write(item);
                        }
                    }
                    else
                    {
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                    }
                    writer.Write(checkSum);
                }
                // Closing the writer flushes what it buffered into the file before the stream is
                // closed.
                writer.Close();
                output.Close();
            }
        }
    }
}
