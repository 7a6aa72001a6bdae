using System;

namespace BelteTia.PDFData
{
    /// <summary>
    /// The patient shown by the patient panel and the report's basic-info page. Sex is 0 unknown, 1 male, 2 female;
    /// HeightUnit 0 cm, 1 inch; WeightUnit 0 kg, 1 lb.
    /// </summary>
    public class NewPatientInfo
    {
        public string LastName { get; set; } = "";
        public string FirstName { get; set; } = "";
        public DateTime? BirthDay { get; set; }
        public int Sex { get; set; }
        public string PatientID { get; set; } = "";
        public double Height { get; set; }
        public int HeightUnit { get; set; }
        public double Weight { get; set; }
        public int WeightUnit { get; set; }
        public string TelePhone { get; set; } = "";
        public string MobilePhone { get; set; } = "";
        public string Address { get; set; } = "";
        public string Email { get; set; } = "";

        /// <summary>
        /// kg/m² from height and weight in their units, 0 without a height; e.g. 175 cm and 70 kg give 22.9.
        /// </summary>
        public double BMI
        {
            get
            {
                double m = Height * (HeightUnit == 1 ? 0.0254 : 0.01);
                return m > 0 ? Weight * (WeightUnit == 1 ? 0.45359237 : 1) / (m * m) : 0;
            }
        }
    }

    /// <summary>
    /// The treating institution and doctors and the diagnosis, printed on the report's basic-info page.
    /// </summary>
    public class TreatMentInfo
    {
        public string HospitalName { get; set; } = "";
        public string MainDoctor { get; set; } = "";
        public string SecDoctor { get; set; } = "";
        public string Diagnosis { get; set; } = "";
    }
}
