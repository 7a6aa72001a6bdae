using System;

namespace BelteTia.PDFData
{
    /// <summary>
    /// Texts of the patient's fields and of the device's coded settings, for the panels and the report.
    /// Chinese for the culture zh-CN, English for every other.
    /// </summary>
    public static class UserInfoModify
    {
        private static string Text(string zh, string en) => MainForm.cultureInfo.ToString() == "zh-CN" ? zh : en;

        /// <summary>
        /// "张三" (family name first, no space) in Chinese, else "John Smith".
        /// </summary>
        public static string GetName(string lastName, string firstName)
        {
            return Text(lastName + firstName, (firstName + " " + lastName).Trim());
        }

        /// <summary>
        /// Whole years up to today; a birthday later in the year than today counts one year less.
        /// </summary>
        public static string GetAge(DateTime birthday)
        {
            int age = DateTime.Today.Year - birthday.Year;
            if (birthday.Date > DateTime.Today.AddYears(-age))
                age--;
            return Math.Max(age, 0).ToString();
        }

        /// <summary>
        /// sex is NewPatientInfo.Sex as text: "1" male, "2" female, anything else empty.
        /// </summary>
        public static string GetSex(string sex)
        {
            return sex == "1" ? Text("男", "Male") : sex == "2" ? Text("女", "Female") : "";
        }

        public static string GetHeightUnit(int unit) => unit == 1 ? "in" : "cm";

        public static string GetWeightUnit(int unit) => unit == 1 ? "lb" : "kg";

        /// <summary>
        /// Exhale pressure relief: 0 off, any other value on.
        /// </summary>
        public static string GetDEP(int dep) => dep == 0 ? "OFF" : "ON";

        public static string GetDEPLevel(int level) => level.ToString();

        /// <summary>
        /// A level setting (sensitivity, slope, comfort, humidifier): 0 is off, else the level number.
        /// </summary>
        public static string GetLevel(int level) => level == 0 ? "OFF" : level.ToString();

        /// <summary>
        /// Mask type: 0 nasal, 1 full face, 2 nasal pillows; other values as the number.
        /// </summary>
        public static string GetMask(int mask)
        {
            string[] masks = { Text("鼻罩", "Nasal"), Text("口鼻罩", "Full face"), Text("鼻枕", "Nasal pillows") };
            return mask >= 0 && mask < masks.Length ? masks[mask] : mask.ToString();
        }
    }
}
