/*
 * Builds a fixed dialog of caption/editor rows in a two-column table, one row per field of a
 * NewPatientInfo or TreatMentInfo object. Each row helper creates an editor preloaded with the
 * current value and queues a save action that copies the edited value back. The OK click runs the
 * queued saves in row order before the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelteTia.PDFData;

namespace BelteTia.FrmModel
{
    /// <summary>
    /// Edits the patient and treatment fields that the patient panel and the report's basic-info page show.
    /// OK writes the edited values into the two objects; Cancel leaves them as they were.
    /// </summary>
    public class FrmPatientInfo : Form
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(10) };
        /// <summary>
        /// One entry per editor row, in row order; the OK click runs them all, so any row added
        /// without a save action here would never be written back.
        /// </summary>
        private readonly List<Action> saves = new List<Action>();

        public FrmPatientInfo(NewPatientInfo patient, TreatMentInfo treat)
        {
            Text = "Patient information";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            AddText("Last name:", patient.LastName, v => patient.LastName = v);
            AddText("First name:", patient.FirstName, v => patient.FirstName = v);
            AddText("Patient ID:", patient.PatientID, v => patient.PatientID = v);
            // An unchecked box is "no birthday".
            var birthDay = new DateTimePicker { ShowCheckBox = true, Format = DateTimePickerFormat.Short, Value = patient.BirthDay ?? DateTime.Today, Checked = patient.BirthDay.HasValue };
            // Date drops the picker's time of day, and an unchecked box saves null.
            Add("Birthday:", birthDay, () => patient.BirthDay = birthDay.Checked ? birthDay.Value.Date : (DateTime?)null);
            // The selected index is stored, so 0 is the empty choice, 1 is Male and 2 is Female.
            AddChoice("Sex:", patient.Sex, v => patient.Sex = v, "", "Male", "Female");
            AddNumber("Height:", patient.Height, v => patient.Height = v);
            AddChoice("Height unit:", patient.HeightUnit, v => patient.HeightUnit = v, "cm", "in");
            AddNumber("Weight:", patient.Weight, v => patient.Weight = v);
            AddChoice("Weight unit:", patient.WeightUnit, v => patient.WeightUnit = v, "kg", "lb");
            AddText("Telephone:", patient.TelePhone, v => patient.TelePhone = v);
            AddText("Mobile phone:", patient.MobilePhone, v => patient.MobilePhone = v);
            AddText("Address:", patient.Address, v => patient.Address = v);
            AddText("E-mail:", patient.Email, v => patient.Email = v);
            AddText("Institution:", treat.HospitalName, v => treat.HospitalName = v);
            AddText("Attending doctor:", treat.MainDoctor, v => treat.MainDoctor = v);
            AddText("Consultant doctor:", treat.SecDoctor, v => treat.SecDoctor = v);
            // A height above zero makes this box multiline and 60 px tall.
            AddText("Diagnosis:", treat.Diagnosis, v => treat.Diagnosis = v, 60);

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // Enter also runs this through AcceptButton, while Escape and Cancel close without
            // running the saves.
            ok.Click += (s, e) => saves.ForEach(save => save());
            var buttons = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            // The buttons go in the editor column of a new row after the last field.
            table.Controls.Add(buttons, 1, table.RowCount++);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(table);
        }

        private void Add(string caption, Control editor, Action save)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, table.RowCount);
            // Editors narrower than 260 px are widened, and wider ones keep their width.
            editor.Width = Math.Max(editor.Width, 260);
            // RowCount is read before the increment, so the label and editor share a row and the
            // next Add starts a new one.
            table.Controls.Add(editor, 1, table.RowCount++);
            saves.Add(save);
        }

        private void AddText(string caption, string value, Action<string> save, int height = 0)
        {
            // Null shows as empty, and the saved text is trimmed, so a box holding only spaces
            // saves an empty string.
            var box = new TextBox { Text = value ?? "", Multiline = height > 0 };
            if (height > 0)
                box.Height = height;
            Add(caption, box, () => save(box.Text.Trim()));
        }

        private void AddNumber(string caption, double value, Action<double> save)
        {
            // Clamped because NumericUpDown throws when Value lies outside Minimum (0) to Maximum:
            // -5 shows 0 and 1234.5 shows 1000, and OK then saves that clamped value.
            var number = new NumericUpDown { DecimalPlaces = 1, Maximum = 1000, Value = (decimal)Math.Min(Math.Max(value, 0), 1000) };
            Add(caption, number, () => save((double)number.Value));
        }

        private void AddChoice(string caption, int value, Action<int> save, params string[] items)
        {
            var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            box.Items.AddRange(items);
            // An index outside the list falls back to 0; for example, Sex 7 shows the empty choice
            // and OK saves 0.
            box.SelectedIndex = value >= 0 && value < items.Length ? value : 0;
            Add(caption, box, () => save(box.SelectedIndex));
        }
    }
}
