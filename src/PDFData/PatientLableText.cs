/*
 * Supplies the label strings for a PDF report in one of six languages. GetPdfTextByCultureInfo
 * reads a CultureInfo's name and tests it against Chinese, English, Japanese, Portuguese, Spanish
 * and French, in that order. It calls the factory for the first match, and that factory builds a
 * new PatientLableText with an object initializer. Each factory fills the string properties with
 * its language's captions. The initialized public fields keep the same defaults in every set,
 * except EventDetailText and EventUnitDetailText, which all six factories overwrite. A name that
 * matches no test yields null, and nothing is cached between calls.
 */
using System;
using System.Linq;
using System.Globalization;

namespace BelteTia.PDFData
{
    /// <summary>
    /// Holds one language's report labels as plain mutable members; the only behaviour is the
    /// static selector and its factories. Callers read the strings and place them beside values
    /// they format themselves. Every member is public and settable, and each factory call creates a
    /// new object, so a label changed on one instance affects only that instance.
    /// </summary>
    public class PatientLableText
    {
        /// <summary>
        /// The fields from here down to XueyangUnitText are fields with initializers, not
        /// properties. No factory assigns any of them except EventDetailText and
        /// EventUnitDetailText, so the rest read the same whichever culture was chosen.
        /// </summary>
        public string LogoText = "fensafen";
        /// <summary>
        /// Ends with a space, so text appended straight after it is separated from it by exactly
        /// one space; no factory replaces it.
        /// </summary>
        public string VesionText = "Analyzer ";
        /// <summary>
        /// Parenthesized unit suffix that stays the same in every set; appended to the English
        /// PressureTitleText it gives 'Pressure(cmH2O)', with no space between them because neither
        /// string supplies one.
        /// </summary>
        public string PressureUnitText = "(cmH2O)";
        /// <summary>
        /// Holds the same text as FztqUnitText and FlowUnit, but the three are separate fields, so
        /// changing one leaves the other two unchanged.
        /// </summary>
        public string LeakUnitText = "(L/min)";
        /// <summary>
        /// The title with the same prefix, ChaoqilTitleText, is set per language by the factories,
        /// but this parenthesized suffix is not, so it reads the same in all six sets.
        /// </summary>
        public string ChaoqilUnitText = "(mL)";
        /// <summary>
        /// Same value as LeakUnitText, kept as its own field; an edit to either one does not carry
        /// over to the other.
        /// </summary>
        public string FztqUnitText = "(L/min)";

        /// <summary>
        /// No factory changes this suffix, so it stays in English in every set, including those
        /// whose BreathRateTitleText is given in another language.
        /// </summary>
        public string BreathRateUnitText = "(Breaths/min)";
        /// <summary>
        /// The spaces sit inside the parentheses, so the suffix is five characters: '(', space,
        /// '%', space, ')'. XueyangUnitText holds the same text as a separate field.
        /// </summary>
        public string XihubiUnitText = "( % )";
        /// <summary>
        /// Default only: all six factories assign this field in their initializers, so a returned
        /// instance never shows it unless a caller resets the field afterwards.
        /// </summary>
        public string EventDetailText = "Event";
        /// <summary>
        /// Also replaced by every factory; for example the Chinese set writes '持续时间:(秒)' here and
        /// the Spanish set 'Duración:(s)'. The default and the English value are the same text.
        /// </summary>
        public string EventUnitDetailText = "Duration:(s)";

        /// <summary>
        /// Stays at its default in every set; the per-language flow label is the FlowText property,
        /// which each factory does assign, for example 'Fluxo' in Portuguese.
        /// </summary>
        public string FlowTitleText = "Flow";
        /// <summary>
        /// Concatenated with FlowTitleText it gives 'Flow(L/min)' in every language, since neither
        /// field is set by a factory.
        /// </summary>
        public string FlowUnit = "(L/min)";
        /// <summary>
        /// Holds the same text as the English IText, but no factory assigns this field, whereas
        /// every factory assigns IText.
        /// </summary>
        public string XihbIwText = "I Ratio";
        /// <summary>
        /// Same relation as XihbIwText has to IText, but for EText: the Portuguese set, for
        /// instance, gives EText 'Relação E' while this field keeps its default.
        /// </summary>
        public string XihbEwText = "E Ratio";
        /// <summary>
        /// Shares its text with XihubiUnitText as a separate field; no factory overrides it.
        /// </summary>
        public string XueyangUnitText = "( % )";

        /// <summary>
        /// Every property from here on starts null and gets text only from the factory that built
        /// the instance. A property a factory does not list stays null, so code that writes it into
        /// the PDF has to cope with null. This one is the patient-name caption, for example 'Name:
        /// ' in English and '患者姓名：' in Chinese.
        /// </summary>
        public string PatientNameText { get; set; }
        /// <summary>
        /// Each caption already carries its trailing colon, so the caller appends only the value:
        /// 'Patient ID: ' plus '1024' gives 'Patient ID: 1024'. The Chinese set uses '患者ID：' with a
        /// full-width colon instead.
        /// </summary>
        public string PatientIDText { get; set; }
        /// <summary>
        /// The class holds no date, only this caption, for example 'Printed Date: ' in English or
        /// 'date d'impression: ' in French.
        /// </summary>
        public string PrintDateText { get; set; }
        /// <summary>
        /// The value ends in a colon and space, for example 'Institution: ', or 'établissement: '
        /// in French.
        /// </summary>
        public string InstitutionText { get; set; }
        /// <summary>
        /// Section headings such as this one carry no colon ('Basic Information', '基本信息'), unlike
        /// the captions around them, so they stand alone as titles.
        /// </summary>
        public string BasicInfoTitleText { get; set; }
        public string PatientInfomationText { get; set; }
        public string NameText { get; set; }
        /// <summary>
        /// Every factory fills DirthdayText with a date-of-birth caption, for example 'Date of
        /// Birth: ' in English or 'Data Nascimento: ' in Portuguese.
        /// </summary>
        public string DirthdayText { get; set; }
        /// <summary>
        /// The value differs per set, for example 'Gender: ' in English, 'Sexo: ' in Spanish and
        /// 'genre: ' in French.
        /// </summary>
        public string GenderText { get; set; }
        public string AgeText { get; set; }
        /// <summary>
        /// Stays 'BMI' in the English, Chinese and Japanese sets but becomes 'IMC: ' in the
        /// Portuguese, Spanish and French sets.
        /// </summary>
        public string BMIText { get; set; }
        public string TelephoneText { get; set; }
        public string MobileText { get; set; }
        /// <summary>
        /// The caption precedes a free-text address, for example 'Address: ' in English or
        /// 'Endereço: ' in Portuguese.
        /// </summary>
        public string AddressText { get; set; }
        public string EMailText { get; set; }
        public string AttendingDoctorText { get; set; }
        /// <summary>
        /// Paired in every set with AttendingDoctorText, for example 'Consultant Doctor: ' and
        /// 'Attending Doctor: ' in English.
        /// </summary>
        public string ConsultantDoctorText { get; set; }
        public string DiagnosticText { get; set; }
        /// <summary>
        /// Heading without a colon, like BasicInfoTitleText, for example 'Device Information' in
        /// English or 'デバイス情報' in Japanese.
        /// </summary>
        public string DevoceInfomationText { get; set; }
        /// <summary>
        /// The value ends in a colon, for example 'Model: ' in English or 'modèle: ' in French.
        /// </summary>
        public string ModelText { get; set; }
        public string DeviceVersionText { get; set; }
        /// <summary>
        /// 'SN: ' in five sets; only the Chinese set spells it out as '设备序列号：'.
        /// </summary>
        public string DeviceSNText { get; set; }
        /// <summary>
        /// Captions for the usage-statistics section begin here. The day-count captions below
        /// precede numbers, for example 'Total days: ' followed by '30'.
        /// </summary>
        public string StatisticsReportTitleText { get; set; }
        public string AnalysisPeriodText { get; set; }
        /// <summary>
        /// Paired with EndDateText in each set, for example 'Start Date: ' and 'End Date: ' in
        /// English.
        /// </summary>
        public string StartDateText { get; set; }
        public string EndDateText { get; set; }
        public string ComplianceText { get; set; }
        public string TotalDaysText { get; set; }
        public string TotalDaysUsedText { get; set; }
        /// <summary>
        /// Uses the '≥' character in the English, Chinese, Portuguese, Spanish and French sets, so
        /// the PDF font has to include it; the Japanese set writes '4時間以上' instead.
        /// </summary>
        public string UsedDaysMoreThean4Text { get; set; }
        /// <summary>
        /// The Chinese set writes the less-than sign as the full-width '＜', while the other sets
        /// use the ASCII '&lt;'.
        /// </summary>
        public string UsedDaysLessThean4Text { get; set; }
        /// <summary>
        /// The caption for days not used, for example 'Days not used: ' in English or 'Días sin
        /// uso: ' in Spanish.
        /// </summary>
        public string DayNotUsedText { get; set; }
        /// <summary>
        /// In the English and French sets the caption itself contains '%', so only the number
        /// follows it: '% of Used Days (≥4hrs): ' plus '80' reads '% of Used Days (≥4hrs): 80'.
        /// </summary>
        public string PercentOfMoreThan4Text { get; set; }
        /// <summary>
        /// The caption names its format, hours and minutes, as in 'Total hours used (hrs: min): ',
        /// so the value printed after it should take that shape, for example '120:30'.
        /// </summary>
        public string TotalTimeText { get; set; }
        /// <summary>
        /// The caption spells out the division, total hours over total days; with 120 hours over 30
        /// days, the figure beside it would be 4.
        /// </summary>
        public string AnverageText { get; set; }
        /// <summary>
        /// Heading for the settings block, without a colon, for example 'Settings for the Period'
        /// or '设置信息'.
        /// </summary>
        public string SettingForThePeriodText { get; set; }
        /// <summary>
        /// The Chinese value '治疗模式： ' has a space after its full-width colon, while the Japanese
        /// '治療モード：' has none.
        /// </summary>
        public string TherapyModeText { get; set; }
        /// <summary>
        /// Captions for set values such as this one are written in the form 'Prescribed Pressure: '
        /// followed by the value.
        /// </summary>
        public string PrescribedPressureText { get; set; }
        /// <summary>
        /// The French set gives just 'IPAP: ' here, the same text it gives STIPAPText.
        /// </summary>
        public string PrescribedIPAPText { get; set; }
        public string PrescribedEPAPText { get; set; }
        public string MaximumIPAPText { get; set; }
        /// <summary>
        /// The value is 'Mininum IPAP: ' in English and 'IPAP mínima: ' in Spanish.
        /// </summary>
        public string MininumIPAPText { get; set; }
        public string MininumEPAPText { get; set; }
        /// <summary>
        /// 'Max PS: ' in the English and Portuguese sets, 'PS máx: ' in Spanish, '最大压力支持： ' in
        /// Chinese and plain 'PS: ' in French.
        /// </summary>
        public string PressureSupporRangeText { get; set; }
        public string MininumPressureSupportText { get; set; }
        /// <summary>
        /// The value is 'SAP' followed by a colon in every set except Chinese, which uses '呼气舒适度：
        /// '.
        /// </summary>
        public string SAPText { get; set; }
        public string RiseTimeText { get; set; }
        /// <summary>
        /// MaximumPressureSText and MaximumPressureText both hold 'Maximum Pressure: ' in English
        /// but are separate properties, so editing one label leaves the other as it was.
        /// </summary>
        public string MaximumPressureSText { get; set; }
        public string MinimumPressureSText { get; set; }
        /// <summary>
        /// The value is 'Start Pressure: ' in English and 'pression démarrage: ' in French.
        /// </summary>
        public string StartPressureText { get; set; }
        /// <summary>
        /// The value is 'Time in Ramp: ' in English, shortened to 'rampe: ' in French.
        /// </summary>
        public string TimeInRampText { get; set; }
        public string DepStatusText { get; set; }
        /// <summary>
        /// Comes after DepStatusText in every factory, for example 'DEP Status: ' then 'DEP Level:
        /// ' in English.
        /// </summary>
        public string DepLevelText { get; set; }
        public string HumidifyText { get; set; }
        public string MaskText { get; set; }
        /// <summary>
        /// 'Ti' with a colon in five sets; the Chinese set gives '吸气时间： '.
        /// </summary>
        public string TinhaleTimeText { get; set; }
        public string STMaxInhaleTimeText { get; set; }
        public string STMinInhaleTimeText { get; set; }
        /// <summary>
        /// Heading for the statistics block, for example 'Statistics for Therapy', 'Estadística de
        /// la terapia', or simply 'statistiques' in French.
        /// </summary>
        public string StatisticsForTherapyText { get; set; }
        /// <summary>
        /// Every set labels this as a 50% value, for example '50% Pressure: ' or 'pression 50%: ',
        /// and labels DDPressureText as the matching 90% value.
        /// </summary>
        public string MeanPressureText { get; set; }
        public string DDPressureText { get; set; }
        public string MaximumPressureText { get; set; }
        /// <summary>
        /// Labelled '50% IPAP: ' in English; DDIPAPText holds the matching 90% caption, and
        /// MeanEPAPText with DDEPAPText follow the same pattern for EPAP.
        /// </summary>
        public string MeanIPAPText { get; set; }
        public string DDIPAPText { get; set; }
        public string MeanEPAPText { get; set; }
        public string DDEPAPText { get; set; }
        public string MinimumEPAPText { get; set; }
        public string MaximumEPAPText { get; set; }
        /// <summary>
        /// 'AHI' with a colon in four sets; the French set uses 'IAH: ' and the Chinese set a
        /// spelled-out caption.
        /// </summary>
        public string AHIIndexText { get; set; }
        public string HypopneaIndexText { get; set; }
        /// <summary>
        /// The value is 'Apnea Index: ' in English and 'Índice Apneia: ' in Portuguese.
        /// </summary>
        public string ApneaIndexText { get; set; }
        public string CSAIndexText { get; set; }
        /// <summary>
        /// 'CSR' in the English, Japanese and Portuguese sets, 'Indice CSR: ' in Spanish and
        /// 'respiration périodique : ' in French.
        /// </summary>
        public string CSRIndexText { get; set; }
        public string PBIndexText { get; set; }
        public string SnoreIndexText { get; set; }
        /// <summary>
        /// Holds a 50% caption in every set but French, which writes 'fuite médiane: ';
        /// MaxLeakSText holds the matching 90% caption.
        /// </summary>
        public string AverageLeakText { get; set; }
        public string MaxLeakSText { get; set; }
        /// <summary>
        /// Filled with a 50% caption by every factory, for example '50% TV: ' in English and '50%
        /// Vt: ' in Portuguese; Chaoqi90Text holds the 90% one.
        /// </summary>
        public string Chaoqi50Text { get; set; }
        public string Chaoqi90Text { get; set; }
        public string Fztq50Text { get; set; }
        public string Fztq90Text { get; set; }
        /// <summary>
        /// The abbreviation varies by set: 'BR' in English and French, 'RR' in Japanese, 'FR' in
        /// Portuguese and Spanish.
        /// </summary>
        public string BreathRate50Text { get; set; }
        public string BreathRate90Text { get; set; }
        /// <summary>
        /// The English value '50% I:E Ratio: ' contains two colons, so code that splits a label at
        /// its first colon would cut it after 'I'.
        /// </summary>
        public string Xihubi50Text { get; set; }
        public string Xihubi90Text { get; set; }
        /// <summary>
        /// The value is '50% SpO2: ' in five sets; the Japanese set puts a space after the
        /// full-width '％'.
        /// </summary>
        public string Xueyang50Text { get; set; }
        /// <summary>
        /// The value is 'Min SpO2: ' in English, 'SpO2 mín: ' in Spanish and 'SpO2 minimum: ' in
        /// French.
        /// </summary>
        public string xueyangMinText { get; set; }
        /// <summary>
        /// Each set labels this as a 50% value, for example '50% Pulse Rate: ' in English.
        /// </summary>
        public string MailuAvgText { get; set; }
        /// <summary>
        /// The value is 'Breathing Rate: ' in English and '呼吸频率： ' in Chinese.
        /// </summary>
        public string BreathRateText { get; set; }
        /// <summary>
        /// The value is 'Trigger Sensitivity: ' in English and 'トリガー感度：' in Japanese.
        /// </summary>
        public string TriSenText { get; set; }
        public string BoostSlopeText { get; set; }
        /// <summary>
        /// Comes after BoostSlopeText in every factory, for example 'Boost Slope: ' and 'Buck
        /// Slope: ' in English.
        /// </summary>
        public string BuckSlopeText { get; set; }
        public string BreathRatioText { get; set; }
        /// <summary>
        /// 'IPAP' with a colon in five sets and '吸气压力： ' in Chinese; STEPAPText follows the same
        /// pattern with EPAP.
        /// </summary>
        public string STIPAPText { get; set; }
        public string STEPAPText { get; set; }
        /// <summary>
        /// Headings and chart labels for the summary pages start here. Most of them carry no
        /// trailing colon, for example 'Summary Report' and 'Usage'.
        /// </summary>
        public string SummaryReportText { get; set; }
        public string UseTimeTitleText { get; set; }
        /// <summary>
        /// Every set begins this label with 'Y' and a colon, followed by the level caption, for
        /// example 'Y: SAP level' or 'Y：SAPレベル'.
        /// </summary>
        public string SAPLevelText { get; set; }
        /// <summary>
        /// Holds the word for Sunday in each set ('Sunday', '周日', '日曜日', 'Domingo', 'dimanche'); it
        /// is the only day name in the class.
        /// </summary>
        public string SandayText { get; set; }
        /// <summary>
        /// A one-word heading, for example 'Pressure', '压力' or 'Presión'.
        /// </summary>
        public string PressureTitleText { get; set; }
        public string SettingPressureText { get; set; }
        /// <summary>
        /// 'CPAP setting' in English, but '治疗压力' in Chinese, the same text the Chinese set gives
        /// TherapyPressureText and PressureTherapyText.
        /// </summary>
        public string CpapSettingText { get; set; }
        public string MaxPressureText { get; set; }
        public string MinPressureText { get; set; }
        public string IPAPText { get; set; }
        public string MaxIPAPText { get; set; }
        public string EPAPText { get; set; }
        public string MinEPAPText { get; set; }
        public string MaxEPAPText { get; set; }
        public string TherapyPressureText { get; set; }
        /// <summary>
        /// A 50% label without a colon ('50% IPAP'), unlike MeanIPAPText's '50% IPAP: ';
        /// DidingIPAPText is its 90% partner.
        /// </summary>
        public string AvgIPAPText { get; set; }
        public string DidingIPAPText { get; set; }
        public string AvgEPAPText { get; set; }
        public string DidingEPAPText { get; set; }
        /// <summary>
        /// Holds the same text as AHIText in every set, for example 'AHI' in English or 'IAH' in
        /// French.
        /// </summary>
        public string AHITitleText { get; set; }
        /// <summary>
        /// Wrapped in parentheses in five sets, for example '(events/hour)' or the full-width
        /// '（イベント/時間）', while French gives 'évenements par heure'. EventUnitText carries the unit
        /// without parentheses.
        /// </summary>
        public string AHIUnitText { get; set; }
        public string AHIText { get; set; }
        public string AIText { get; set; }
        public string HIText { get; set; }
        public string SnoreText { get; set; }
        /// <summary>
        /// The value is 'Events' in English and '呼吸事件' in Chinese, the same text each set gives
        /// EventDetailText.
        /// </summary>
        public string EventText { get; set; }
        public string EventUnitText { get; set; }
        public string CSAText { get; set; }
        public string CSRText { get; set; }
        /// <summary>
        /// 'min' in the English, Portuguese, Spanish and French sets, '分钟' in Chinese and '分' in
        /// Japanese.
        /// </summary>
        public string CsrUnitText { get; set; }
        public string PBText { get; set; }
        /// <summary>
        /// The value is 'Leak' in English, 'Vazamento' in Portuguese and 'Fuite NI' in French.
        /// </summary>
        public string LeakTitleText { get; set; }
        public string MaxLeakText { get; set; }
        /// <summary>
        /// A 50% caption in five sets and 'fuite moyenne' in French; MaxLeakText holds the 90%
        /// label.
        /// </summary>
        public string AvgLeakext { get; set; }
        /// <summary>
        /// The value is 'Tidal Volume' in English and '潮气量' in Chinese.
        /// </summary>
        public string ChaoqilTitleText { get; set; }
        public string Cql50Text { get; set; }
        public string Cql90Text { get; set; }
        public string FztqTitleText { get; set; }
        public string FztqT50Text { get; set; }
        public string FztqT90Text { get; set; }
        /// <summary>
        /// The value is 'Respiration Rate' in English and French and '呼吸数' in Japanese.
        /// </summary>
        public string BreathRateTitleText { get; set; }
        public string BreathRateT50Text { get; set; }
        public string BreathRateT90Text { get; set; }
        /// <summary>
        /// 'I:E Ratio' in English; IText and EText below label the two parts, for example 'I Ratio'
        /// and 'E Ratio'.
        /// </summary>
        public string XihubiTitleText { get; set; }
        public string IText { get; set; }
        public string EText { get; set; }
        /// <summary>
        /// Heading for the detailed graph pages, for example 'Detailed Graphs' or '详细分析报告'.
        /// </summary>
        public string DetailReportText { get; set; }
        /// <summary>
        /// The Japanese set gives plain '圧力' here, the same text as its PressureTitleText, so these
        /// two headings read alike in that set.
        /// </summary>
        public string PressureHighFreText { get; set; }
        public string PressureTitrationText { get; set; }
        public string PressureTherapyText { get; set; }
        public string InspiratoryText { get; set; }
        public string ExpiratoryText { get; set; }
        /// <summary>
        /// The value is 'Flow' in the English and French sets and '流量' in Chinese.
        /// </summary>
        public string FlowText { get; set; }
        public string ChaoqilWaveText { get; set; }
        public string FztqWaveText { get; set; }
        public string XihubWaveText { get; set; }
        public string BreathRateWaveText { get; set; }
        public string LeakWaveText { get; set; }
        /// <summary>
        /// 'SpO2' in five sets; the Chinese set gives '血氧'.
        /// </summary>
        public string XueyangWaveText { get; set; }
        public string MailuWaveText { get; set; }
        /// <summary>
        /// Unlike the unit fields at the top, this unit is a property that each factory sets. The
        /// Chinese set wraps it in parentheses ('(次/分钟)'), while English gives 'pulse/min' without
        /// them.
        /// </summary>
        public string MailuUnitText { get; set; }
        /// <summary>
        /// A long sentence in the English, Japanese, Portuguese, Spanish and French sets, and a
        /// short one in Chinese, '存在多种模式！'; layout that draws it needs room for the longer forms.
        /// </summary>
        public string ModelConflict { get; set; }

        /// <summary>
        /// info must not be null, because its ToString is called before any test.
        /// CultureInfo.ToString returns the culture name, such as 'pt-BR', and the tests below
        /// check it in order. The first match returns a freshly built label set, and no match
        /// returns null, so callers must check for null before reading labels. Nothing is cached:
        /// two calls with the same culture give two separate objects.
        /// </summary>
        public static PatientLableText GetPdfTextByCultureInfo(CultureInfo info)
        {
            // Only the exact name 'zh-CN' reaches the Chinese set. Names such as 'zh-TW' or the
            // neutral 'zh' fail this test and every later one, so they get null. The == comparison
            // is ordinal and case-sensitive.
            if(info.ToString() == "zh-CN")
            {
                // Returns at once, so for 'zh-CN' none of the later tests is evaluated.
                return GetChinease();
            }
            // The check is Contains, not StartsWith, so "en-" anywhere in the name selects
            // English. The neutral name "en" is accepted, as "ja", "pt", "es" and "fr" are below. The
            // equality test with "en-US" is already covered by the Contains test.
            if (info.ToString() == "en" || info.ToString() == "en-US" || info.ToString().Contains("en-"))
            {
                // Trace: 'en-GB' fails both equality tests, Contains finds 'en-' at its start, and
                // the English set is returned.
                return GetEnglish();
            }
            // The neutral "ja" is accepted, as are "pt", "es" and "fr" below. The
            // tests run in this order and the first match wins, so moving a block changes which
            // language a name that matches two tests would get.
            if (info.ToString() == "ja" || info.ToString().Contains("ja-"))
            {
                // Trace: 'ja-JP' gets here after failing the Chinese and English tests, and the
                // Japanese set is returned.
                return GetJapenese();
            }
            // 'pt-BR' and 'pt-PT' both match through Contains and receive the same Portuguese
            // labels; there is no regional variant.
            if (info.ToString() == "pt" || info.ToString().Contains("pt-"))
            {
                // Built only when none of the three tests above matched.
                return GetPortuguese();
            }
            // 'es-MX', 'es-ES' and 'es-AR' all land here and share one Spanish label set.
            if (info.ToString() == "es" || info.ToString().Contains("es-"))
            {
                // Returns the Spanish set without testing for French.
                return GetSpanish();
            }
            // 'fr-CA' and 'fr-FR' both match through Contains and share the French set.
            if (info.ToString() == "fr" || info.ToString().Contains("fr-")) 
			{
				// Last successful branch; a name reaching past it has failed all six tests.
				return GetFrench();
			}
            // Reached by any name that none of the six tests matched; for example 'de-DE' fails
            // every equality and Contains check and yields null rather than a fallback language.
            return null;
        }
        /// <summary>
        /// Builds the Chinese set. Most captions end with the full-width colon '：' where the
        /// English set has ': ', so the printed width of the same caption differs between the two.
        /// </summary>
        static PatientLableText GetChinease()
        {
            // The object initializer runs after the constructor, so the field defaults are in
            // place first and the assignments listed here then overwrite them. EventDetailText and
            // EventUnitDetailText are replaced this way, the other fields keep their defaults, and
            // any property not listed stays null.
            PatientLableText ch = new PatientLableText()
            {
                PatientNameText = "患者姓名：",
                PatientIDText = "患者ID：",
                PrintDateText = "打印日期：",
                InstitutionText = "就诊机构：",
                BasicInfoTitleText = "基本信息",
                PatientInfomationText = "患者信息",
                NameText = "姓名：",
                DirthdayText = "出生日期：",
                GenderText = "性别：",
                AgeText = "年龄：",
                BMIText = "BMI：",
                TelephoneText = "固定电话：",
                MobileText = "移动电话：",
                AddressText = "通讯地址：",
                EMailText = "电子邮箱：",
                AttendingDoctorText = "主治医生：",
                ConsultantDoctorText = "咨询医生：",
                DiagnosticText = "诊断意见：",
                DevoceInfomationText = "设备信息",
                ModelText = "型号：",
                DeviceVersionText = "呼吸机系统版本：",
                DeviceSNText = "设备序列号：",
                StatisticsReportTitleText = "依从性报告",
                AnalysisPeriodText = "报告时段",
                StartDateText = "开始日期：",
                EndDateText = "结束日期：",
                ComplianceText = "依从性分析",
                TotalDaysText = "总天数：",
                TotalDaysUsedText = "使用天数：",
                UsedDaysMoreThean4Text = "≥4小时的使用天数：",
                UsedDaysLessThean4Text = "＜4小时的使用天数：",
                DayNotUsedText = "未使用天数：",
                PercentOfMoreThan4Text = "使用≥4小时的天数占比：",
                TotalTimeText = "使用总时长（小时：分钟）：",
                AnverageText = "日均使用时长（总时长/总天数）：",
                SettingForThePeriodText = "设置信息",
                TherapyModeText = "治疗模式： ",
                PrescribedPressureText = "治疗压力： ",
                PrescribedIPAPText = "IPAP吸气压力： ",
                PrescribedEPAPText = "EPAP呼气压力： ",
                MaximumIPAPText = "最大吸气压力: ",
                MininumIPAPText = "最小吸气压力：",
                MininumEPAPText = "最小呼气压力： ",
                MaximumEPAPText = "最大呼气压力： ",
                PressureSupporRangeText = "最大压力支持： ",
                MininumPressureSupportText = "最小压力支持： ",
                SAPText = "呼气舒适度： ",
                RiseTimeText = "呼气灵敏度： ",
                MaximumPressureText = "最大压力： ",
                StartPressureText = "起始压力： ",
                TimeInRampText = "延迟时间： ",
                DepStatusText = "呼气释压： ",
                DepLevelText = "释压水平： ",
                HumidifyText = "湿化水平： ",
                MaskText = "面罩： ",
                StatisticsForTherapyText = "治疗统计数据",
                MeanPressureText = "50%治疗压力： ",
                DDPressureText = "90%治疗压力： ",
                MaximumPressureSText = "最大压力： ",
                MinimumPressureSText = "最小压力： ",
                MeanIPAPText = "50%吸气压力： ",
                DDIPAPText = "90%吸气压力： ",
                MeanEPAPText = "50%呼气压力： ",
                DDEPAPText = "90%呼气压力： ",
                MinimumEPAPText = "最小呼气压力： ",
                AHIIndexText = "睡眠暂停低通气指数： ",
                HypopneaIndexText = "低通气水平： ",
                ApneaIndexText = "睡眠呼吸暂停指数： ",
                CSAIndexText = "中枢性睡眠呼吸暂停指数： ",
                CSRIndexText = "陈-施呼吸指数： ",
                PBIndexText = "周期性呼吸指数： ",
                SnoreIndexText = "打鼾指数： ",
                AverageLeakText = "50%漏气量： ",
                MaxLeakSText = "90%漏气量： ",
                Chaoqi50Text = "50%潮气量： ",
                Chaoqi90Text = "90%潮气量： ",
                Fztq50Text = "50%分钟通气量： ",
                Fztq90Text = "90%分钟通气量： ",
                BreathRate50Text = "50%呼吸频率： ",
                BreathRate90Text = "90%呼吸频率： ",
                Xihubi50Text = "50%吸呼比： ",
                Xihubi90Text = "90%吸呼比： ",
                BreathRateText = "呼吸频率： ",
                TriSenText = "触发灵敏度： ",
                BoostSlopeText = "升压速度： ",
                BuckSlopeText = "降压速度： ",
                BreathRatioText = "吸呼比： ",
                STIPAPText = "吸气压力： ",
                STEPAPText = "呼气压力： ",
                Xueyang50Text = "50%血氧： ",
                xueyangMinText = "最小血氧： ",
                MailuAvgText = "50%脉率： ",
                TinhaleTimeText = "吸气时间： ",
                STMaxInhaleTimeText = "最大吸气时间： ",
                STMinInhaleTimeText = "最小吸气时间:  ",
                SummaryReportText = "概要分析报告",
                UseTimeTitleText = "使用时间",
                SAPLevelText = "Y:呼气舒适度等级",
                SandayText = "周日",
                PressureTitleText = "压力",
                SettingPressureText = "设置压力",
                CpapSettingText = "治疗压力",
                MaxPressureText = "最大压力",
                MinPressureText = "最小压力",
                IPAPText = "吸气压力",
                MaxIPAPText = "最大吸气压力",
                EPAPText = "呼气压力",
                MinEPAPText = "最小呼气压力",
                MaxEPAPText = "最大呼气压力",
                TherapyPressureText = "治疗压力",
                AvgIPAPText = "50%吸气压力",
                DidingIPAPText = "90%吸气压力",
                AvgEPAPText = "50%呼气压力",
                DidingEPAPText = "90%呼气压力",
                AHITitleText = "睡眠暂停低通气指数",
                AHIUnitText = "(次/小时)",
                AHIText = "睡眠暂停低通气指数",
                AIText = "睡眠暂停指数",
                HIText = "低通气指数",
                SnoreText = "打鼾指数",
                EventText = "呼吸事件",
                EventUnitText = "次/小时",
                CSAText = "中枢性呼吸暂停指数",
                CSRText = "陈-施呼吸时间",
                CsrUnitText = "分钟",
                PBText = "周期性呼吸指数",
                LeakTitleText = "漏气",
                MaxLeakText = "90%漏气量",
                AvgLeakext = "50%漏气量",
                ChaoqilTitleText = "潮气量",
                Cql50Text = "50%潮气量",
                Cql90Text = "90%潮气量",
                FztqTitleText = "分钟通气量",
                FztqT50Text = "50%分钟通气量",
                FztqT90Text = "90%分钟通气量",
                BreathRateTitleText = "呼吸频率",
                BreathRateT50Text = "50%呼吸频率",
                BreathRateT90Text = "90%呼吸频率",
                XihubiTitleText = "吸呼比",
                IText = "吸气占比",
                EText = "呼气占比",
                DetailReportText = "详细分析报告",
                PressureHighFreText = "压力(高频)",
                PressureTherapyText = "治疗压力",
                PressureTitrationText = "压力(滴定趋势)",
                InspiratoryText = "吸气压力",
                ExpiratoryText = "呼气压力",
                FlowText = "流量",
                ChaoqilWaveText = "潮气量",
                FztqWaveText = "分钟通气量",
                XihubWaveText = "吸呼比",
                BreathRateWaveText = "呼吸频率",
                LeakWaveText = "漏气",
                XueyangWaveText = "血氧",
                MailuWaveText = "脉率",
                MailuUnitText = "(次/分钟)",
                EventDetailText = "呼吸事件",
                EventUnitDetailText = "持续时间:(秒)",
                ModelConflict = "存在多种模式！"
            };

            // Returns the instance just built; nothing else keeps a reference, so the caller owns
            // it and can change labels without affecting later calls.
            return ch;
        }

        /// <summary>
        /// Builds the English label set. The label values for PatientNameText and NameText are
        /// identical, so a report that shows both lines prints the same label twice.
        /// </summary>
        static PatientLableText GetEnglish()
        {
            // Follows the same pattern as the Chinese factory. EventDetailText and
            // EventUnitDetailText are assigned here too, and their English values equal the field
            // defaults, so the result is the same with or without those two lines.
            PatientLableText eg = new PatientLableText()
            {
                PatientNameText = "Name: ",
                PatientIDText = "Patient ID: ",
                PrintDateText = "Printed Date: ",
                InstitutionText = "Institution: ",
                BasicInfoTitleText = "Basic Information",
                PatientInfomationText = "Patient Information",
                NameText = "Name: ",
                DirthdayText = "Date of Birth: ",
                GenderText = "Gender: ",
                AgeText = "Age: ",
                BMIText = "BMI: ",
                TelephoneText = "Telephone: ",
                MobileText = "Mobile: ",
                AddressText = "Address: ",
                EMailText = "E-Mail: ",
                AttendingDoctorText = "Attending Doctor: ",
                ConsultantDoctorText = "Consultant Doctor: ",
                DiagnosticText = "Diagnostic Opinion: ",
                DevoceInfomationText = "Device Information",
                ModelText = "Model: ",
                DeviceVersionText = "Device Version: ",
                DeviceSNText = "SN: ",
                StatisticsReportTitleText = "Statistics Report",
                AnalysisPeriodText = "Analysis Period",
                StartDateText = "Start Date: ",
                EndDateText = "End Date: ",
                ComplianceText = "Compliance",
                TotalDaysText = "Total days: ",
                TotalDaysUsedText = "Total days used: ",
                UsedDaysMoreThean4Text = "Used Days (≥4hrs): ",
                UsedDaysLessThean4Text = "Used Days (<4hrs): ",
                DayNotUsedText = "Days not used: ",
                PercentOfMoreThan4Text = "% of Used Days (≥4hrs): ",
                TotalTimeText = "Total hours used (hrs: min): ",
                AnverageText = "Average daily usage (total hrs/total days): ",
                SettingForThePeriodText = "Settings for the Period",
                TherapyModeText = "Therapy Mode: ",
                PrescribedPressureText = "Prescribed Pressure: ",
                PrescribedIPAPText = "Prescribed IPAP: ",
                PrescribedEPAPText = "Prescribed EPAP: ",
                MaximumIPAPText = "Maximum IPAP: ",
                MininumIPAPText = "Mininum IPAP: ",
                MininumEPAPText = "Mininum EPAP: ",
                MaximumEPAPText = "Maximum EPAP: ",
                PressureSupporRangeText = "Max PS: ",
                MininumPressureSupportText = "Min PS: ",
                SAPText = "SAP: ",
                RiseTimeText = "Exhale Sensitivity: ",
                MaximumPressureSText = "Maximum Pressure: ",
                MinimumPressureSText = "Minimum Pressure: ",
                StartPressureText = "Start Pressure: ",
                TimeInRampText = "Time in Ramp: ",
                DepStatusText = "DEP Status: ",
                DepLevelText = "DEP Level: ",
                HumidifyText = "Humidify Level: ",
                MaskText = "Mask: ",
                StatisticsForTherapyText = "Statistics for Therapy",
                MeanPressureText = "50% Pressure: ",
                DDPressureText = "90% Pressure: ",
                MaximumPressureText = "Maximum Pressure: ",
                MeanIPAPText = "50% IPAP: ",
                DDIPAPText = "90% IPAP: ",
                MeanEPAPText = "50% EPAP: ",
                DDEPAPText = "90% EPAP: ",
                MinimumEPAPText = "Minimum EPAP: ",
                AHIIndexText = "AHI: ",
                HypopneaIndexText = "Hypopnea Index: ",
                ApneaIndexText = "Apnea Index: ",
                CSAIndexText = "CSA: ",
                CSRIndexText = "CSR: ",
                PBIndexText = "Biot: ",
                SnoreIndexText = "Snore: ",
                AverageLeakText = "50% Leak: ",
                MaxLeakSText = "90% Leak: ",
                Chaoqi50Text = "50% TV: ",
                Chaoqi90Text = "90% TV: ",
                Fztq50Text = "50% MV: ",
                Fztq90Text = "90% MV: ",
                BreathRate50Text = "50% BR: ",
                BreathRate90Text = "90% BR: ",
                Xihubi50Text = "50% I:E Ratio: ",
                Xihubi90Text = "90% I:E Ratio: ",
                BreathRateText = "Breathing Rate: ",
                TriSenText = "Trigger Sensitivity: ",
                BoostSlopeText = "Boost Slope: ",
                BuckSlopeText ="Buck Slope: ",
                BreathRatioText ="I:E Rate: ",
                STIPAPText = "IPAP: ",
                STEPAPText = "EPAP: ",
                Xueyang50Text = "50% SpO2: ",
                xueyangMinText = "Min SpO2: ",
                MailuAvgText = "50% Pulse Rate: ",
                TinhaleTimeText = "Ti: ",
                STMaxInhaleTimeText = "Ti Max: ",
                STMinInhaleTimeText = "Ti Min: ",
                SummaryReportText = "Summary Report",
                UseTimeTitleText = "Usage",
                SAPLevelText = "Y: SAP level",
                SandayText = "Sunday",
                PressureTitleText = "Pressure",
                SettingPressureText = "Setting Pressure",
                CpapSettingText = "CPAP setting",
                MaxPressureText = "Max Pressure",
                MinPressureText = "Min Pressure",
                IPAPText = "IPAP",
                MaxIPAPText = "Max IPAP",
                EPAPText = "EPAP",
                MinEPAPText = "Min EPAP",
                MaxEPAPText = "Max EPAP",
                TherapyPressureText = "Therapy Pressure",
                AvgIPAPText = "50% IPAP",
                DidingIPAPText = "90% IPAP",
                AvgEPAPText ="50% EPAP",
                DidingEPAPText ="90% EPAP",
                AHITitleText = "AHI",
                AHIUnitText = "(events/hour)",
                AHIText = "AHI",
                AIText = "AI",
                HIText = "HI",
                SnoreText = "Snore",
                EventText = "Events",
                EventUnitText = "events/hour",
                CSAText = "CSA",
                CSRText = "CSR",
                CsrUnitText = "min",
                PBText = "Biot",
                LeakTitleText = "Leak",
                MaxLeakText = "90% Leak",
                AvgLeakext = "50% Leak",
                ChaoqilTitleText = "Tidal Volume",
                Cql50Text = "50% TV",
                Cql90Text = "90% TV",
                FztqTitleText = "Minute Ventilation",
                FztqT50Text = "50% MV",
                FztqT90Text = "90% MV",
                BreathRateTitleText = "Respiration Rate",
                BreathRateT50Text = "50% BR",
                BreathRateT90Text = "90% BR",
                XihubiTitleText = "I:E Ratio",
                IText = "I Ratio",
                EText = "E Ratio",
                DetailReportText = "Detailed Graphs",
                PressureHighFreText = "Pressure (High Frequency)",
                PressureTherapyText = "Therapy Pressure",
                PressureTitrationText = "Pressure (Titration)",
                InspiratoryText = "Inspiratory",
                ExpiratoryText = "Expiratory",
                FlowText = "Flow",
                ChaoqilWaveText = "Tidal Volume",
                FztqWaveText = "Minute Ventilation",
                XihubWaveText = "I:E Ratio",
                BreathRateWaveText = "Respiration Rate",
                LeakWaveText = "Leak",
                XueyangWaveText = "SpO2",
                MailuWaveText = "Pulse Rate",
                MailuUnitText = "pulse/min",
                EventDetailText = "Events",
                EventUnitDetailText = "Duration:(s)",
                ModelConflict = "Unable to display settings when selected sessions include different therapy modes"

            };

            // A new object on every call, like every other factory.
            return eg;
        }

        /// <summary>
        /// Builds the Japanese set. Many captions use the full-width '％' and '：' characters, for
        /// example '50％圧力：', so the report font has to include them.
        /// </summary>
        static PatientLableText GetJapenese()
        {
            // Written without the empty parentheses; C# treats this exactly like calling the
            // parameterless constructor, so the field initializers still run before these
            // assignments.
            PatientLableText jp = new PatientLableText
            {
                PatientNameText = "名前： ",
                PatientIDText = "患者ID：",
                PrintDateText = "印刷日：",
                InstitutionText = "機関： ",
                BasicInfoTitleText = "基本情報",
                PatientInfomationText = "患者情報",
                NameText = "名前： ",
                DirthdayText = "生年月日： ",
                GenderText = "性別： ",
                AgeText = "年齢： ",
                BMIText = "BMI：",
                TelephoneText = "電話： ",
                MobileText = "携帯： ",
                AddressText = "住所： ",
                EMailText = "Eメール： ",
                AttendingDoctorText = "主治医：",
                ConsultantDoctorText = "コンサルタントドクター：",
                DiagnosticText = "診断意見：",
                DevoceInfomationText = "デバイス情報",
                ModelText = "モデル： ",
                DeviceVersionText = "デバイスバージョン：",
                DeviceSNText = "SN: ",
                StatisticsReportTitleText = "使用レポート",
                AnalysisPeriodText = "解析期間",
                StartDateText = "開始日： ",
                EndDateText = "終了日： ",
                ComplianceText = "コンプライアンス",
                TotalDaysText = "日数合計：",
                TotalDaysUsedText = "使用日数合計：",
                UsedDaysMoreThean4Text = "使用日数（4時間以上）：",
                UsedDaysLessThean4Text = "使用日数（<4時間）：",
                DayNotUsedText = "未使用日数：",
                PercentOfMoreThan4Text = "使用日数（4時間以上）：",
                TotalTimeText = "使用時間合計（時間：分）：",
                AnverageText = "1日の平均使用時間（時間合計/日数合計）：",
                SettingForThePeriodText = "期間中の治療設定",
                TherapyModeText = "治療モード：",
                PrescribedPressureText = "処方された圧力：",
                PrescribedIPAPText = "処方されたIPAP：",
                PrescribedEPAPText = "処方されたEPAP：",
                MaximumIPAPText = "最大IPAP：",
                MininumIPAPText = "最小IPAP：",
                MininumEPAPText = "最小EPAP：",
                MaximumEPAPText = "最大EPAP：",
                PressureSupporRangeText = "最大PS：",
                MininumPressureSupportText = "最小PS：",
                SAPText = "SAP：",
                RiseTimeText = "呼気感度：",
                MaximumPressureText = "最大圧力：",
                MinimumPressureSText = "最小圧力：",
                StartPressureText = "開始圧力：",
                TimeInRampText = "ランプの時間：",
                DepStatusText = "DEPステータス：",
                DepLevelText = "DEPレベル：",
                HumidifyText = "加湿レベル：",
                MaskText = "マスク： ",
                StatisticsForTherapyText = "使用状況",
                MeanPressureText = "50％圧力：",
                DDPressureText = "90％圧力：",
                MaximumPressureSText = "最大圧力：",
                MeanIPAPText = "50％IPAP：",
                DDIPAPText = "90％IPAP：",
                MeanEPAPText = "50％EPAP：",
                DDEPAPText = "90％EPAP：",
                MinimumEPAPText = "最小EPAP：",
                AHIIndexText = "AHI：",
                HypopneaIndexText = "低呼吸指数：",
                ApneaIndexText = "無呼吸指数：",
                CSAIndexText = "CSA：",
                CSRIndexText = "CSR：",
                PBIndexText = "Biot：",
                SnoreIndexText = "いびき：",
                AverageLeakText = "50％リーク：",
                MaxLeakSText = "90％リーク：",
                Chaoqi50Text = "50％換気量：",
                Chaoqi90Text = "90％換気量：",
                Fztq50Text = "50％分時換気量：",
                Fztq90Text = "90％分時換気量：",
                BreathRate50Text = "50％RR：",
                BreathRate90Text = "90％RR：",
                Xihubi50Text = "50％I：E比：",
                Xihubi90Text = "90％I：E比：",
                BreathRateText = "呼吸数：",
                TriSenText = "トリガー感度：",
                BoostSlopeText = "ブーストスロープ：",
                BuckSlopeText = "バックスロープ：",
                BreathRatioText = "I：Eレート：",
                STIPAPText = "IPAP：",
                STEPAPText = "EPAP：",
                Xueyang50Text = "50％ SpO2：",
                xueyangMinText = "最小 SpO2：",
                MailuAvgText = "50%脈拍数：",
                TinhaleTimeText = "Ti：",
                STMaxInhaleTimeText = "最大Ti：",
                STMinInhaleTimeText = "最小Ti：",
                SummaryReportText = "サマリーグラフ",
                UseTimeTitleText = "使用時間",
                SAPLevelText = "Y：SAPレベル",
                SandayText = "日曜日",
                PressureTitleText = "圧力",
                SettingPressureText = "圧力設定",
                CpapSettingText = "CPAP設定",
                MaxPressureText = "最大圧力",
                MinPressureText = "最小圧力",
                IPAPText = "IPAP",
                MaxIPAPText = "最大IPAP",
                EPAPText = "EPAP",
                MinEPAPText = "最小EPAP",
                MaxEPAPText = "最大EPAP",
                TherapyPressureText = "治療圧力",
                AvgIPAPText = "50％IPAP",
                DidingIPAPText = "90％IPAP",
                AvgEPAPText = "50％EPAP",
                DidingEPAPText = "90％EPAP",
                AHITitleText = "AHI",
                AHIUnitText = "（イベント/時間）",
                AHIText = "AHI",
                AIText = "AI",
                HIText = "HI",
                SnoreText = "いびき",
                EventText = "イベント",
                EventUnitText = "イベント/時間",
                CSAText = "CSA",
                CSRText = "CSR",
                CsrUnitText = "分",
                PBText = "Biot",
                LeakTitleText = "リーク",
                MaxLeakText = "90％リーク",
                AvgLeakext = "50％リーク",
                ChaoqilTitleText = "一回換気量",
                Cql50Text = "50％TV",
                Cql90Text = "90％TV",
                FztqTitleText = "分時換気量",
                FztqT50Text = "50％MV",
                FztqT90Text = "90％MV",
                BreathRateTitleText = "呼吸数",
                BreathRateT50Text = "50％RR",
                BreathRateT90Text = "90％RR",
                XihubiTitleText = "I：E比",
                IText = "吸気比",
                EText = "呼気比",
                DetailReportText = "詳細グラフ",
                PressureHighFreText = "圧力",
                PressureTherapyText = "治療圧力",
                PressureTitrationText = "圧力タィトレーション",
                InspiratoryText = "吸気",
                ExpiratoryText = "呼気",
                FlowText = "フロー",
                ChaoqilWaveText = "一回換気量",
                FztqWaveText = "分時換気量",
                XihubWaveText = "I：E比",
                BreathRateWaveText = "呼吸数",
                LeakWaveText = "リーク",
                XueyangWaveText = "SpO2",
                MailuWaveText = "脈拍数",
                MailuUnitText = "脈拍/分",
                EventDetailText = "イベント",
                EventUnitDetailText = "期間：（s）",  
                ModelConflict = "選択したセッションに異なる治療モードが含まれている場合、設定を表示できません"
            };


            // Hands the fresh Japanese instance to GetPdfTextByCultureInfo, which returns it
            // unchanged.
            return jp;
        }

        /// <summary>
        /// Builds the Portuguese set, which the selector returns for 'pt' and for any name
        /// containing 'pt-'.
        /// </summary>
        static PatientLableText GetPortuguese()
        {
            // The abbreviations differ from the English set: 'Vt', 'Vm' and 'FR' where English
            // uses 'TV', 'MV' and 'BR'. So a label such as '50% Vt: ' has a different text from
            // its English counterpart.
            PatientLableText pt = new PatientLableText()
            {

                PatientNameText = "Nome: ",
                PatientIDText = "ID Paciente: ",
                PrintDateText = "Data Impressão: ",
                InstitutionText = "Instituição: ",
                BasicInfoTitleText = "Informações Básicas",
                PatientInfomationText = "Informação Paciente",
                NameText = "Nome: ",
                DirthdayText = "Data Nascimento: ",
                GenderText = "Gênero: ",
                AgeText = "Idade: ",
                BMIText = "IMC: ",
                TelephoneText = "Telefone: ",
                MobileText = "Celular: ",
                AddressText = "Endereço: ",
                EMailText = "E-Mail: ",
                AttendingDoctorText = "Médico Responsável: ",
                ConsultantDoctorText = "Médico Consultor: ",
                DiagnosticText = "Opinião Diagnóstica: ",
                DevoceInfomationText = "Informação Dispositivo",
                ModelText = "Modelo: ",
                DeviceVersionText = "Versão Dispositivo: ",
                DeviceSNText = "SN: ",
                StatisticsReportTitleText = "Relatório Estatístico",
                AnalysisPeriodText = "Periodo Analisado",
                StartDateText = "Data Inicial: ",
                EndDateText = "Data Final: ",
                ComplianceText = "Adesão",
                TotalDaysText = "Total dias: ",
                TotalDaysUsedText = "Total dias usados: ",
                UsedDaysMoreThean4Text = "Dias usados (≥4hrs): ",
                UsedDaysLessThean4Text = "Dias usados (<4hrs): ",
                DayNotUsedText = "Dias não usados: ",
                PercentOfMoreThan4Text = "Dias usados (≥4hrs): ",
                TotalTimeText = "Total horas usadas (hrs: min): ",
                AnverageText = "Uso médio diário (horas totais / dias totais):",
                SettingForThePeriodText = "Configurações para o período",
                TherapyModeText = "Modo de terapia:",
                PrescribedPressureText = "Pressão Prescrita: ",
                PrescribedIPAPText = "IPAP Prescrito: ",
                PrescribedEPAPText = "EPAP Prescrito: ",
                MaximumIPAPText = "IPAP Máximo: ",
                MininumIPAPText = "IPAP Mínimo: ",
                MininumEPAPText = "EPAP Mínimo: ",
                MaximumEPAPText = "EPAP Máximo: ",
                PressureSupporRangeText = "Max PS: ",
                MininumPressureSupportText = "Min PS: ",
                SAPText = "SAP: ",
                RiseTimeText = "Sensibilidade da Expiração:",
                MaximumPressureText = "Pressão Máxima: ",
                MinimumPressureSText = "Pressão Mínima: ",
                StartPressureText = "Pressão Inicial: ",
                TimeInRampText = "Tempo em Rampa: ",
                DepStatusText = "Status DEP: ",
                DepLevelText = "Nível DEP: ",
                HumidifyText = "Nível Umidificação: ",
                MaskText = "Máscara: ",
                StatisticsForTherapyText = "Estatísticas para terapia",
                MeanPressureText = "50% Pressão: ",
                DDPressureText = "90% Pressão: ",
                MaximumPressureSText = "Pressão Máxima: ",
                MeanIPAPText = "50% IPAP: ",
                DDIPAPText = "90% IPAP: ",
                MeanEPAPText = "50% EPAP: ",
                DDEPAPText = "90% EPAP: ",
                MinimumEPAPText = "EPAP Mínimo: ",
                AHIIndexText = "AHI: ",
                HypopneaIndexText = "Índice Hipopnea: ",
                ApneaIndexText = "Índice Apneia: ",
                CSAIndexText = "CSA: ",
                CSRIndexText = "CSR: ",
                PBIndexText = "Biot: ",
                SnoreIndexText = "Ronco: ",
                AverageLeakText = "50% Vazamento: ",
                MaxLeakSText = "90% Vazamento: ",
                Chaoqi50Text = "50% Vt: ",
                Chaoqi90Text = "90% Vt: ",
                Fztq50Text = "50% Vm: ",
                Fztq90Text = "90% Vm: ",
                BreathRate50Text = "50% FR: ",
                BreathRate90Text = "90% FR: ",
                Xihubi50Text = "50% Relação I:E: ",
                Xihubi90Text = "90% Relação I:E: ",
                BreathRateText = "Frequência Respiratória: ",
                TriSenText = "Sensibilidade do Trigger:",
                BoostSlopeText = "Aumentar a inclinação:",
                BuckSlopeText = "Diminuir a inclinação:",
                BreathRatioText = "Relação I:E: ",
                STIPAPText = "IPAP: ",
                STEPAPText = "EPAP: ",
                Xueyang50Text = "50% SpO2: ",
                xueyangMinText = "Min SpO2: ",
                MailuAvgText = "50% Frequência Cardíaca: ",
                TinhaleTimeText = "Ti: ",
                STMaxInhaleTimeText = "Ti Max: ",
                STMinInhaleTimeText = "Ti Min: ",
                SummaryReportText = "Relatório Resumido",
                UseTimeTitleText = "Uso",
                SAPLevelText = "Y: Nível SAP",
                SandayText = "Domingo",
                PressureTitleText = "Pressão",
                SettingPressureText = "Definição de pressão",
                CpapSettingText = "Configuração de CPAP",
                MaxPressureText = "Max Pressão",
                MinPressureText = "Min Pressão",
                IPAPText = "IPAP",
                MaxIPAPText = "Max IPAP",
                EPAPText = "EPAP",
                MinEPAPText = "Min EPAP",
                MaxEPAPText = "Max EPAP",
                TherapyPressureText = "Pressão Tratamento",
                AvgIPAPText = "50% IPAP",
                DidingIPAPText = "90% IPAP",
                AvgEPAPText = "50% EPAP",
                DidingEPAPText = "90% EPAP",
                AHITitleText = "AHI",
                AHIUnitText = "(eventos/hora)",
                AHIText = "AHI",
                AIText = "AI",
                HIText = "HI",
                SnoreText = "Ronco",
                EventText = "Eventos",
                EventUnitText = "eventos/hora",
                CSAText = "CSA",
                CSRText = "CSR",
                CsrUnitText = "min",
                PBText = "Biot",
                LeakTitleText = "Vazamento",
                MaxLeakText = "90% Vazamento",
                AvgLeakext = "50% Vazamento",
                ChaoqilTitleText = "Volume Corrente",
                Cql50Text = "50% Vt",
                Cql90Text = "90% Vt",
                FztqTitleText = "Volume Minuto",
                FztqT50Text = "50% Vm",
                FztqT90Text = "90% Vm",
                BreathRateTitleText = "Frequência Respiratória",
                BreathRateT50Text = "50% FR",
                BreathRateT90Text = "90% FR",
                XihubiTitleText = "Relação I:E",
                IText = "Relação I",
                EText = "Relação E",
                DetailReportText = "Gráficos detalhados",
                PressureHighFreText = "Pressão (alta frequência)",
                PressureTherapyText = "Pressão Tratamento",
                PressureTitrationText = "Pressão (titulação)",
                InspiratoryText = "Inspiratório",
                ExpiratoryText = "Expiratório",
                FlowText = "Fluxo",
                ChaoqilWaveText = "Volume Corrente",
                FztqWaveText = "Volume Minuto",
                XihubWaveText = "Relação I:E",
                BreathRateWaveText = "Frequência Respiratória",
                LeakWaveText = "Vazamento",
                XueyangWaveText = "SpO2",
                MailuWaveText = "Frequência Cardíaca",
                MailuUnitText = "pulso/min",
                EventDetailText = "Eventos",
                EventUnitDetailText = "Duração:(s)",
                ModelConflict = "Não é possível exibir as configurações quando as sessões selecionadas incluem diferentes modos de terapia"
            };


            // Returns the Portuguese instance, owned by the caller.
            return pt;
        }

        /// <summary>
        /// Builds the Spanish set, which the selector returns for 'es' and for any name containing
        /// 'es-'.
        /// </summary>
        static PatientLableText GetSpanish()
        {
            // Uses upper-case 'VT', 'VM' and 'FR'. PBText here is the phrase 'Indice de resp.
            // cíclica', where the English, Japanese, Portuguese and French sets use 'Biot'.
            PatientLableText es = new PatientLableText()
            {
                PatientNameText = "Nombre: ",
                PatientIDText = "IDPaciente: ",
                PrintDateText = "Fecha impresión: ",
                InstitutionText = "Institución: ",
                BasicInfoTitleText = "Información báscia",
                PatientInfomationText = "Información del paciente",
                NameText = "Nombre: ",
                DirthdayText = "Fecha de nacimiento: ",
                GenderText = "Sexo: ",
                AgeText = "Edad: ",
                BMIText = "IMC: ",
                TelephoneText = "Teléfono: ",
                MobileText = "Celular: ",
                AddressText = "Dirección: ",
                EMailText = "E-Mail: ",
                AttendingDoctorText = "Médico tratante: ",
                ConsultantDoctorText = "Médico consultante: ",
                DiagnosticText = "Diagnóstico: ",
                DevoceInfomationText = "Información del equipo",
                ModelText = "Modelo: ",
                DeviceVersionText = "Versión del equipo: ",
                DeviceSNText = "SN: ",
                StatisticsReportTitleText = "Informe estadístico",
                AnalysisPeriodText = "Período de análisis",
                StartDateText = "Fecha inicial: ",
                EndDateText = "Fecha final: ",
                ComplianceText = "Cumplimiento",
                TotalDaysText = "Total de días: ",
                TotalDaysUsedText = "Total días de use: ",
                UsedDaysMoreThean4Text = "Días de uso (≥4hrs): ",
                UsedDaysLessThean4Text = "Días de uso (<4hrs): ",
                DayNotUsedText = "Días sin uso: ",
                PercentOfMoreThan4Text = "Días de uso (≥4hrs): ",
                TotalTimeText = "Total de horas de uso (hrs: min): ",
                AnverageText = "Promedio de días uso (total hrs/total días): ",
                SettingForThePeriodText = "Configuración para el período",
                TherapyModeText = "Modo de terapia: ",
                PrescribedPressureText = "Presión prescripta: ",
                PrescribedIPAPText = "IPAP prescripta: ",
                PrescribedEPAPText = "EPAP prescripta: ",
                MaximumIPAPText = "IPAP máxima: ",   
                MininumIPAPText = "IPAP mínima: ",
                MininumEPAPText = "EPAP mínima: ",
                MaximumEPAPText = "EPAP máxima: ",
                PressureSupporRangeText = "PS máx: ",
                MininumPressureSupportText = "PS mín: ",
                SAPText = "SAP: ",
                RiseTimeText = "Sensibilidad exhalatoria: ",
                MaximumPressureText = "Presión máxima: ",
                MinimumPressureSText = "Presión mínima: ",
                StartPressureText = "Presión de inicio: ",
                TimeInRampText = "Tiempo de rampa: ",
                DepStatusText = "Estado de DEP: ",
                DepLevelText = "Nivel de DEP: ",
                HumidifyText = "Nivel de humidificación: ",
                MaskText = "Máscara: ",
                StatisticsForTherapyText = "Estadística de la terapia",
                MeanPressureText = "50% presión de tratamiento: ",
                DDPressureText = "90% presión de tratamiento: ",
                MaximumPressureSText = "Presión máxima: ",
                MeanIPAPText = "50% IPAP: ",
                DDIPAPText = "90% IPAP: ",
                MeanEPAPText = "50% EPAP: ",
                DDEPAPText = "90% EPAP: ",
                MinimumEPAPText = "Mínima presión EPAP: ",
                AHIIndexText = "AHI: ",
                HypopneaIndexText = "Indice hypopnea: ",
                ApneaIndexText = "Indice apnea: ",
                CSAIndexText = "Indice CSA: ",
                CSRIndexText = "Indice CSR: ",
                PBIndexText = "Indice respiratorio periódico: ",
                SnoreIndexText = "Ronquido: ",
                AverageLeakText = "50% Fuga: ",
                MaxLeakSText = "90% Fuga: ",
                Chaoqi50Text = "50% VT: ",
                Chaoqi90Text = "90% VT: ",
                Fztq50Text = "50% VM: ",
                Fztq90Text = "90% VM: ",
                BreathRate50Text = "50% FR: ",
                BreathRate90Text = "90% FR: ",
                Xihubi50Text = "50% Relación I:E: ",
                Xihubi90Text = "90% Relación I:E: ",
                BreathRateText = "Frecuencia respiratoria: ",
                TriSenText = "Sensibilidad de activación: ",
                BoostSlopeText = "Índice de incremento de presión:",
                BuckSlopeText = "Índice de disminución de presión:",
                BreathRatioText = "Relación I:E: ",
                STIPAPText = "IPAP: ",
                STEPAPText = "EPAP: ",
                Xueyang50Text = "50% SpO2: ",
                xueyangMinText = "SpO2 mín: ",
                MailuAvgText = "50% Frecuencia cardíaca: ",
                TinhaleTimeText = "Ti: ",
                STMaxInhaleTimeText = "Ti Máx: ",
                STMinInhaleTimeText = "Ti Mín: ",
                SummaryReportText = "Informe resumido",
                UseTimeTitleText = "Uso",
                SAPLevelText = "Y: nivel SAP",
                SandayText = "Domingo",
                PressureTitleText = "Presión",
                SettingPressureText = "Configuración de la presión",
                CpapSettingText = "Configuración CPAP",
                MaxPressureText = "Presión Máx",
                MinPressureText = "Presión Mín",
                IPAPText = "IPAP",
                MaxIPAPText = "Máx IPAP",
                EPAPText = "EPAP",
                MinEPAPText = "Mín EPAP",
                MaxEPAPText = "Máx EPAP",
                TherapyPressureText = "Presión de terapia",
                AvgIPAPText = "50% IPAP",
                DidingIPAPText = "90% IPAP",
                AvgEPAPText = "50% EPAP",
                DidingEPAPText = "90% EPAP",
                AHITitleText = "AHI",
                AHIUnitText = "(eventos/hora)",
                AHIText = "AHI",
                AIText = "AI",
                HIText = "HI",
                SnoreText = "Ronquido",
                EventText = "Eventos",
                EventUnitText = "eventos/hora",
                CSAText = "CSA",
                CSRText = "CSR",
                CsrUnitText = "min",
                PBText = "Indice de resp. cíclica",
                LeakTitleText = "Fuga",
                MaxLeakText = "90% fuga",
                AvgLeakext = "50% fuga",
				ChaoqilTitleText = "Volumen tidal",
                Cql50Text = "50% VT",
                Cql90Text = "90% VT",
                FztqTitleText = "Ventilación minuto",
                FztqT50Text = "50% VM",
                FztqT90Text = "90% VM",
                BreathRateTitleText = "Frecuencia respiratoria",
                BreathRateT50Text = "50% FR",
                BreathRateT90Text = "90% FR",
                XihubiTitleText = "Relación I:E",
                IText = "Relación I",
                EText = "Relación E",
                DetailReportText = "Gráficas detalladas",
                PressureHighFreText = "Presión (alta frecuencia)",
                PressureTherapyText = "Presión de terapia",
                PressureTitrationText = "Presión (tendencia de titulación)",
                InspiratoryText = "Inspiratoria",
                ExpiratoryText = "Expiratoria",
                FlowText = "Flujo",
                ChaoqilWaveText = "Volumen Tidal",
                FztqWaveText = "Ventilación Minuto",
                XihubWaveText = "Relación I:E",
                BreathRateWaveText = "Frecuencia respiratoria",
                LeakWaveText = "Fuga",
                XueyangWaveText = "SpO2",
                MailuWaveText = "Frecuencia de pulso",
                MailuUnitText = "pulso/min",
                EventDetailText = "Eventos",
                EventUnitDetailText = "Duración:(s)",
                ModelConflict = "No es posible mostrar la configuración cuando se seleccionan diferentes modos de terapia"
            };


            // Returns the Spanish instance, owned by the caller.
            return es;
        }

        /// <summary>
        /// Builds the French set. Its captions mostly start in lower case, such as 'nom: ' and
        /// 'date de naissance: ', and put the percentage after the quantity, as in 'pression 50%:
        /// '.
        /// </summary>
        static PatientLableText GetFrench()
        {
            // Several values appear in no other set: CSRText is 'RP', AHITitleText and AHIText are
            // 'IAH', and LeakTitleText is 'Fuite NI'.
            PatientLableText fr = new PatientLableText()
            {
                PatientNameText = "nom: ",
                PatientIDText = "ID patient: ",
                PrintDateText = "date d'impression: ",
                InstitutionText = "établissement: ",
                BasicInfoTitleText = "informations",
                PatientInfomationText = "informations patients",
                NameText = "nom: ",
                DirthdayText = "date de naissance: ",
                GenderText = "genre: ",
                AgeText = "âge: ",
                BMIText = "IMC: ",
                TelephoneText = "téléphone: ",
                MobileText = "téléphone mobile: ",
                AddressText = "adresse: ",
                EMailText = "Email: ",
                AttendingDoctorText = "médecin traitant: ",
                ConsultantDoctorText = "médecin consultant: ",
                DiagnosticText = "avis diagnostique: ",
                DevoceInfomationText = "information sur l'appareil",
                ModelText = "modèle: ",
                DeviceVersionText = "version de l'appareil: ",
                DeviceSNText = "SN: ",
                StatisticsReportTitleText = "rapport statistiques",
                AnalysisPeriodText = "période d'analyse",
                StartDateText = "date de début: ",
                EndDateText = "date de fin: ",
                ComplianceText = "observance",
                TotalDaysText = "nombre total de jours: ",
                TotalDaysUsedText = "nombre total de jours utilisés: ",
                UsedDaysMoreThean4Text = "jours d'utilisation ≥ 4 heures:  ",
                UsedDaysLessThean4Text = "jours d'utilisation  <4 heures: ",
                DayNotUsedText = "jours non utilisés: ",
                PercentOfMoreThan4Text = "% de jours d'utilisation ≥ 4 heures : ",
                TotalTimeText = "total des heures d'utilisation (heures min): ",
                AnverageText = "observance totale (nombre total d'heures/nombre total de jours): ",
                SettingForThePeriodText = "paramètres sur la période",
                TherapyModeText = "mode: ",
                PrescribedPressureText = "pression de traitement : ",
                PrescribedIPAPText = "IPAP: ",
                PrescribedEPAPText = "EPAP: ",
                MaximumIPAPText = "IPAP max: ",
                MininumIPAPText = "IPAP Min: ",
                MininumEPAPText = "EPAP Min: ",
                MaximumEPAPText = "EPAP Max: ",
                PressureSupporRangeText = "PS: ",
                MininumPressureSupportText = "Min PS: ",
                SAPText = "SAP: ",
                RiseTimeText = "taux de montée en pression : ",
                MaximumPressureSText = "pression max: ",
                MinimumPressureSText = "pression min: ",
                StartPressureText = "pression démarrage: ",
                TimeInRampText = "rampe: ",
                DepStatusText = "confort DEP: ",
                DepLevelText = "niveau DEP: ",
                HumidifyText = "niveau d'humidité: ",
                MaskText = "masque: ",
                StatisticsForTherapyText = "statistiques",
                MeanPressureText = "pression 50%: ",
                DDPressureText = "pression 90%: ",
                MaximumPressureText = "pression max: ",
                MeanIPAPText = "IPAP 50%: ",
                DDIPAPText = "IPAP 90%: ",
                MeanEPAPText = "EPAP 50%: ",
                DDEPAPText = "EPAP 90%: ",
                MinimumEPAPText = "Minimum EPAP: ",
                AHIIndexText = "IAH: ",
                HypopneaIndexText = "index d'hypopnée: ",
                ApneaIndexText = "index d'apnée: ",
                CSAIndexText = "CSA: ",
                CSRIndexText = "respiration périodique : ",
                PBIndexText = "Biot: ",
                SnoreIndexText = "ronflements: ",
                AverageLeakText = "fuite médiane: ",
                MaxLeakSText = "fuite 90%: ",
                Chaoqi50Text = "50% TV: ",
                Chaoqi90Text = "90% TV: ",
                Fztq50Text = "50% MV: ",
                Fztq90Text = "90% MV: ",
                BreathRate50Text = "50% BR: ",
                BreathRate90Text = "90% BR: ",
                Xihubi50Text = "50% ratio I:E: ",
                Xihubi90Text = "90% ratio I:E: ",
                BreathRateText = "Breathing Rate: ",
                TriSenText = "Trigger Sensitivity: ",
                BoostSlopeText = "Boost Slope: ",
                BuckSlopeText = "Buck Slope: ",
                BreathRatioText = "I:E Rate: ",
                STIPAPText = "IPAP: ",
                STEPAPText = "EPAP: ",
                Xueyang50Text = "50% SpO2: ",
                xueyangMinText = "SpO2 minimum: ",
                MailuAvgText = "50% de fréquence cardiaque: ",
                TinhaleTimeText = "Ti: ",
                STMaxInhaleTimeText = "Ti Max: ",
                STMinInhaleTimeText = "Ti Min: ",
                SummaryReportText = "rapport sommaire",
                UseTimeTitleText = "usage",
                SAPLevelText = "Y: SAP level",
                SandayText = "dimanche",
                PressureTitleText = "pression",
                SettingPressureText = "réglage de la pression ",
                CpapSettingText = "réglage CPAP",
                MaxPressureText = "pression max",
                MinPressureText = "pression min",
                IPAPText = "IPAP",
                MaxIPAPText = "IPAP MAX",
                EPAPText = "EPAP",
                MinEPAPText = "Min EPAP",
                MaxEPAPText = "Max EPAP",
                TherapyPressureText = "pression de traitement",
                AvgIPAPText = "50% IPAP",
                DidingIPAPText = "90% IPAP",
                AvgEPAPText = "50% EPAP",
                DidingEPAPText = "90% EPAP",
                AHITitleText = "IAH",
                AHIUnitText = "évenements par heure",
                AHIText = "IAH",
                AIText = "index d'apnée",
                HIText = "index d'hypopnée",
                SnoreText = "ronflements",
                EventText = "événements",
                EventUnitText = "évenements par heure",
                CSAText = "CSA",
                CSRText = "RP",
                CsrUnitText = "min",
                PBText = "Biot",
                LeakTitleText = "Fuite NI",
                MaxLeakText = "fuite 90%",
                AvgLeakext = "fuite moyenne",
                ChaoqilTitleText = "volume courant",
                Cql50Text = "50% TV",
                Cql90Text = "90% TV",
                FztqTitleText = "ventilation minute",
                FztqT50Text = "50% MV",
                FztqT90Text = "90% MV",
                BreathRateTitleText = "Respiration Rate",
                BreathRateT50Text = "50% BR",
                BreathRateT90Text = "90% BR",
                XihubiTitleText = "I:E Ratio",
                IText = "I Ratio",
                EText = "E Ratio",
                DetailReportText = "graphiques détaillés",
                PressureHighFreText = "pression (haute fréquence)",
                PressureTherapyText = "pression thérapeutique",
                PressureTitrationText = "pression (titration)",
                InspiratoryText = "inspiratoire",
                ExpiratoryText = "expiratoire",
                FlowText = "Flow",
                ChaoqilWaveText = "volume courant",
                FztqWaveText = "ventilation minute",
                XihubWaveText = "I:E Ratio",
                BreathRateWaveText = "Respiration Rate",
                LeakWaveText = "fuite",
                XueyangWaveText = "SpO2",
                MailuWaveText = "rythme cardiaque",
                MailuUnitText = "pulse/min",
                EventDetailText = "événements",
                EventUnitDetailText = "durée:(s)",
                ModelConflict = "Impossible d'afficher les paramètres lorsque les séances sélectionnées incluent différents modes de thérapie"

            };


            // Returns the French instance. Adding a seventh language needs both a factory like
            // this one and a test in GetPdfTextByCultureInfo placed before its final return null.
            return fr;
        }
    }
}
