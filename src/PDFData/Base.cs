/*
 * Builds the pages of the PDF summary report. BasePageBuilder holds the patient, treatment and
 * label-text sources. Its BuildPage runs a fixed order: create the page and its content stream,
 * draw a header and footer, call the subclass's DrawContent, then advance the page index. The full
 * header is used only when both patient and treatment data are present. BasicInfoPageBuilder lays
 * out its body as a chain of sections: each draws downward from a y position and returns the y
 * where the next one starts. The diagnosis text is wrapped and cut to width by measuring candidate
 * lengths with the normal font.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelteTia.EDFFile;
using PdfFileWriter;
using BelteTia.SysConfig;

namespace BelteTia.PDFData
{
    // #############################################################################
    // PDF图表绘制器 - 用于Summary报告生成
    // #############################################################################
    /// <summary>
    /// PDF页面生成基类 - 继承自PdfDrawingBase，强制实现IPageBuilder接口
    /// </summary>
    public abstract class BasePageBuilder : PdfDrawingBase, IPageBuilder
    {
        // 数据源
        protected NewPatientInfo patient;
        /// <summary>
        /// patient and treat are both set only by the four-argument constructor, and BuildPage
        /// draws the full header only when both are non-null.
        /// </summary>
        protected TreatMentInfo treat;
        protected PatientLableText currentLabelText;
        protected DataAnalysisHelper dataAnalysis;
        /// <summary>
        /// The footer prints this value before BuildPage increments it, so the caller sets the
        /// starting index and each built page moves it on by one.
        /// </summary>
        protected int pageIndex;
        protected int pageCount;
        /// <summary>
        /// BuildPage calls this after the header and footer, when Document, Page and Contents are
        /// already set; each subclass draws its page body here.
        /// </summary>
        protected abstract void DrawContent();


        // 通用样式常量
        protected Color textColor = Color.FromArgb(255, 31, 73, 125);
        /// <summary>
        /// Point size of the four patient lines in the full header.
        /// </summary>
        protected double fontHeaderText = 9.0;

        // 构造函数
        protected BasePageBuilder(NewPatientInfo patient, TreatMentInfo treat,
            PatientLableText labelText, DataAnalysisHelper dataAnalysis)
        {
            this.patient = patient;
            this.treat = treat;
            this.currentLabelText = labelText;
            this.dataAnalysis = dataAnalysis;
        }
        
        /// <summary>
        /// Leaves patient, treat and dataAnalysis null, which makes BuildPage choose the simple
        /// header; a subclass built this way must not reach code that reads patient or treat.
        /// </summary>
        protected BasePageBuilder(PatientLableText labelText)
        {
            this.currentLabelText = labelText;
            patient = null;
            treat = null;
            dataAnalysis = null;
        }

        // IPageBuilder接口实现（部分）
        public PdfFont NormalFont { get => normalFont; set => normalFont = value; }
        /// <summary>
        /// No fonts are created by the builder; the caller assigns NormalFont and BoldFont before
        /// BuildPage, because every header and text helper draws with them.
        /// </summary>
        public PdfFont BoldFont { get => boldFont; set => boldFont = value; }
        public int PageIndex { get => pageIndex; set => pageIndex = value; }
        /// <summary>
        /// Used only as the total in the "index / count" footer.
        /// </summary>
        public int PageCount { get => pageCount; set => pageCount = value; }

        /// <summary>
        /// 构建页面 - 公共流程
        /// </summary>
        public virtual void BuildPage(PdfDocument document)
        {
            // Each call makes a new PdfPage on the given document and a new content stream for it,
            // so one builder can emit several pages into the same document.
            Document = document;
            Page = new PdfPage(Document);
            Contents = new PdfContents(Page);
            // Thin default stroke; the header rule below the logo is drawn with it.
            Contents.SetLineWidth(0.01);

            // 绘制页眉页脚
            if (patient != null && treat != null)
            {
                // Signal页面：完整页眉
                DrawHeaderFooter();
            }
            else
            {
                // 简单页面：简单页眉
                DrawSimpleHeaderFooter();
            }

            // 绘制内容部分 - 由子类实现
            DrawContent();

            // The increment comes after drawing, so the footer shows the value held on entry. For
            // example, pageIndex 2 with pageCount 5 prints "2 / 5" and leaves 3 for the next call.
            pageIndex++;
        }

        #region 页眉页脚绘制
        /// <summary>
        /// 绘制页眉页脚 - 完整版（用于Signal页面）
        /// </summary>
        protected void DrawHeaderFooter()
        {
            // The save/restore pair keeps header state changes from reaching DrawContent.
            Contents.SaveGraphicsState();
            
            // Logo和标题
            PdfFont logoFont = PdfFont.CreatePdfFont(Document, "Arial", System.Drawing.FontStyle.Bold, true);
            // A non-empty logo text from the system settings replaces the localized label.
            string logoText = !string.IsNullOrEmpty(SysConfig.SystemSettings.m_LogoText) ? SysConfig.SystemSettings.m_LogoText : currentLabelText.LogoText;
            Contents.DrawText(logoFont, 26, marginLeft, 11.19, logoText);
            // Version line under the logo: the localized label, then " V" and the assembly version
            // from GetVersion.
            Contents.DrawText(normalFont, fontSizeLabelText, marginLeft, 10.89, currentLabelText.VesionText + " V" + GetVersion());


            // 患者信息栏
            double infoStartX = 5.135;
            // Four bold lines step down by 0.2 from 11.44 in a column at x 5.135, right of the
            // logo. PDF y counts up from the page bottom, so lower lines have smaller y.
            DrawBoldText(infoStartX, 11.44, currentLabelText.NameText + " " + UserInfoModify.GetName(patient.LastName, patient.FirstName), fontHeaderText);
            DrawBoldText(infoStartX, 11.24, currentLabelText.PatientIDText + " " + patient.PatientID, fontHeaderText);
            // The localized date format has its spaces removed, so "yyyy / MM / dd" becomes
            // "yyyy/MM/dd". A missing or empty resource falls back to "yyyy/MM/dd".
            string datetimeFormat = MainForm.resourceManager.GetString("datetimeFormat", MainForm.cultureInfo);
            if (!string.IsNullOrEmpty(datetimeFormat))
            {
                datetimeFormat = datetimeFormat.Replace(" ", "");
            }
            else
            {
                datetimeFormat = "yyyy/MM/dd";
            }
            // The print date is the moment the page is built, not a date taken from the data.
            DrawBoldText(infoStartX, 11.04, currentLabelText.PrintDateText + " " + DateTime.Now.ToString(datetimeFormat), fontHeaderText);
            DrawBoldText(infoStartX, 10.84, currentLabelText.InstitutionText + " " + treat.HospitalName, fontHeaderText);

            // 分隔线和页脚
            Contents.DrawLine(0, 10.69, A4Width, 10.69);
            // The page number is left-justified at x 4.035, just left of the page centre (8.27 / 2
            // = 4.135), with its baseline at the bottom margin.
            Contents.DrawText(normalFont, fontSizeLabelText, 4.035, marginBottom, pageIndex + " / " + pageCount);
            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制简化页眉页脚（用于Event Statistics等其他页面）
        /// </summary>
        protected void DrawSimpleHeaderFooter()
        {
            // Draws the same logo, version line, rule and page number as the full header, but no
            // patient block, so it never reads patient or treat.
            Contents.SaveGraphicsState();

            // LOGO
            PdfFont logoFont = PdfFont.CreatePdfFont(Document, "Arial", System.Drawing.FontStyle.Bold, true);
            string logoText = !string.IsNullOrEmpty(SysConfig.SystemSettings.m_LogoText) ? SysConfig.SystemSettings.m_LogoText : currentLabelText.LogoText;
            Contents.DrawText(logoFont, 26, marginLeft, 11.19, logoText);
            Contents.DrawText(normalFont, fontSizeLabelText, marginLeft, 10.89, currentLabelText.VesionText + " V" + GetVersion());
            Contents.DrawLine(0, 10.69, A4Width, 10.69);
            // 下划线下方的页码
            Contents.DrawText(normalFont, fontSizeLabelText, 4.035, marginBottom, pageIndex + " / " + pageCount);

            Contents.RestoreGraphicsState();
        }

        #endregion

        string GetVersion()
        {
            // Reads the version of the assembly that holds PdfGenerator through the Visual Basic
            // AssemblyInfo helper.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(typeof(PdfGenerator));
            Microsoft.VisualBasic.ApplicationServices.AssemblyInfo ai = new Microsoft.VisualBasic.ApplicationServices.AssemblyInfo(assembly);
            return ai.Version.ToString();
        }
    }

    // #############################################################################
    // 基础信息页面（Basic Information）
    // #############################################################################

    /// <summary>
    /// 基础信息页面构建器 - 显示Summary梗概信息
    /// </summary>
    public class BasicInfoPageBuilder : BasePageBuilder
    {


        // 构造函数
        public BasicInfoPageBuilder(NewPatientInfo patient, TreatMentInfo treat,
            PatientLableText labelText, DataAnalysisHelper dataAnalysis,
            SummaryData summaryData)
            : base(patient, treat, labelText, dataAnalysis)
        {
            // Summary data supplies the device and summary sections; the patient and treatment
            // sections read the base fields.
            this.summaryData = summaryData;
        }

        /// <summary>
        /// Read by DrawDeviceInformation, DrawSummaryInformation and GetModeDisplay; it must be
        /// non-null once DrawContent runs.
        /// </summary>
        BelteTia.EDFFile.SummaryData summaryData;

        protected override void DrawContent()
        {
            // The outer save/restore wraps the whole body. The inner pair around the frame keeps
            // the 0.02 black stroke from affecting the text sections.
            Contents.SaveGraphicsState();

            // The title baseline at 10.24 sits just below the header rule at 10.69.
            double startY = 10.24; // 调整起始位置，考虑页眉高度
            // 绘制基础信息标题 - 居中显示，但需要避开标题区域
            DrawBoldText(4.135, startY, currentLabelText.BasicInfoTitleText, fontSizeTitle, TextJustify.Center);

            // 绘制主框架
            Contents.SaveGraphicsState();
            // The frame uses a heavier stroke than the 0.01 line set in BuildPage.
            Contents.SetLineWidth(0.02);
            Contents.SetColorStroking(Color.Black);

            double frameX = 0.7;
            double frameY = 0.85;
            // Worked numbers: the width is 8.27 - 2 * 0.7 = 6.87. The frame spans y 0.85 to 0.85 +
            // 9.24 = 10.09, so its top edge runs between the title (10.24) and the first section
            // (9.84).
            double frameWidth = A4Width - 2 * frameX; // 8.27是A4宽度
            double frameHeight = 9.24;

            Contents.DrawRectangle(frameX, frameY, frameWidth, frameHeight, PaintOp.Stroke);
            Contents.RestoreGraphicsState();

            // Moves the first section title 0.4 below the page title.
            startY -= 0.4;
            // Each section draws from the y it receives and returns the y where the next section
            // starts, so reordering these calls moves whole blocks.
            startY = DrawPatientInformation(startY);
            startY = DrawDeviceInformation(startY);
            startY = DrawSummaryInformation(startY);

            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// 绘制患者信息部分
        /// </summary>
        private double DrawPatientInformation(double startY)
        {
            // 患者信息标题
            DrawUnderlinedTitle(marginLeft, startY, currentLabelText.PatientInfomationText, fontSizeLeftTitle);

            // Rows within a group step down by 0.22; groups are separated by 0.4.
            double currentY = startY - 0.3;
            // The second column, used for gender and BMI, starts at x 4.435, roughly mid-frame.
            double secondColumnX = 4.435;

            // 姓名和患者ID
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.PatientNameText, UserInfoModify.GetName(patient.LastName, patient.FirstName), textColor);
            // Data rows are indented to marginLeft1 (1.3), while section titles sit at marginLeft
            // (1.0).
            currentY -= 0.22;
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.PatientIDText, patient.PatientID, textColor);

            // 出生日期和性别
            currentY -= 0.22;
            string birthday = "";
            // BirthDay is nullable. Without it the birthday field stays empty, and the age value
            // below is also blank.
            if (patient.BirthDay != null)
            {
                // Same date-format handling as the header: spaces removed, with "yyyy/MM/dd" as
                // the fallback.
                string datetimeFormat = MainForm.resourceManager.GetString("datetimeFormat", MainForm.cultureInfo);
                if (!string.IsNullOrEmpty(datetimeFormat))
                {
                    datetimeFormat = datetimeFormat.Replace(" ", "");
                }
                else
                {
                    datetimeFormat = "yyyy/MM/dd";
                }
                birthday = (patient.BirthDay.Value).ToString(datetimeFormat);
            }
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.DirthdayText, birthday, textColor);
            DrawLabelValuePair(secondColumnX, currentY, currentLabelText.GenderText,
                               UserInfoModify.GetSex(patient.Sex.ToString()), textColor);

            // 年龄和BMI
            currentY -= 0.22;
            // The age comes from UserInfoModify.GetAge only when a birth date exists.
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.AgeText,
                               patient.BirthDay.HasValue ? UserInfoModify.GetAge(patient.BirthDay.Value) : "", textColor);
            // A BMI of exactly 0 is treated as absent and shown blank. Otherwise it has one
            // decimal, e.g. 23.46 gives "23.5".
            DrawLabelValuePair(secondColumnX, currentY, currentLabelText.BMIText,
                               patient.BMI != 0 ? patient.BMI.ToString("f1") : "", textColor);

            // 联系信息
            currentY -= 0.4;
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.TelephoneText,
                patient.TelePhone, textColor);
            currentY -= 0.22;
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.MobileText,
                patient.MobilePhone, textColor);
            currentY -= 0.22;
            // The address label is drawn with an empty value; DrawAddressText then writes the
            // address itself, on up to two lines after the label width.
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.AddressText, "", textColor);
            if (!string.IsNullOrEmpty(patient.Address))
            {
                // Called only for a non-empty address, since DrawAddressText reads address.Length.
                DrawAddressText(currentY, patient.Address);
            }

            currentY -= 0.22;
            // Adds a second row step when the address is longer than 40 characters, the zh-CN wrap
            // length, so the e-mail row moves below a wrapped address.
            if (patient.Address != null && patient.Address.Length > 40) { currentY -= 0.22; }
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.EMailText, patient.Email, textColor);

            // 机构和医生信息
            currentY -= 0.4;
            // DrawLongTextField draws a single line and returns y unchanged, so the 0.22 step
            // between fields is made here.
            currentY = DrawLongTextField(currentY, currentLabelText.InstitutionText, treat.HospitalName);
            currentY -= 0.22;
            currentY = DrawLongTextField(currentY, currentLabelText.AttendingDoctorText, treat.MainDoctor);
            currentY -= 0.22;
            currentY = DrawLongTextField(currentY, currentLabelText.ConsultantDoctorText, treat.SecDoctor);
            currentY -= 0.22;
            // The diagnosis is the last block; the y it returns is where the device section
            // begins.
            currentY = DrawDiagnosisText(currentY, treat.Diagnosis);

            return currentY;
        }

        private void DrawAddressText(double y, string address)
        {
            // The address starts exactly where the label text ends, measured in the same font and
            // size.
            double labelWidth = normalFont.TextWidth(fontSizeLabelText, currentLabelText.AddressText);
            // Wrapping is by character count, not by width: 40 characters for zh-CN and 60 for
            // every other culture.
            int maxDisplayLength = MainForm.cultureInfo.ToString() == "zh-CN" ? 40 : 60;

            if (address.Length > maxDisplayLength)
            {
                // 第一行
                string line1 = address.Substring(0, maxDisplayLength);
                // The first line holds exactly maxDisplayLength characters, e.g. the first 60 of a
                // 75-character address.
                Contents.DrawText(normalFont, fontSizeLabelText, marginLeft1 + labelWidth, y, textColor, line1);

                // 第二行
                y -= 0.22;
                // The second line takes all remaining characters without a width check; for 75
                // characters at 60 per line it holds 15.
                string line2 = address.Substring(maxDisplayLength, address.Length - maxDisplayLength);
                Contents.DrawText(normalFont, fontSizeLabelText, marginLeft1 + labelWidth, y, textColor, line2);
            }
            else
            {
                Contents.DrawText(normalFont, fontSizeLabelText, marginLeft1 + labelWidth, y, textColor, address);
            }
        }

        /// <summary>
        /// 绘制诊断信息 - 改进版本，支持中英文，使用PDFWriter内置自动换行
        /// </summary>
        private double DrawDiagnosisText(double y, string diagnosis)
        {
            // 1. 处理空值或null的情况
            if (string.IsNullOrEmpty(diagnosis))
            {
                // An empty or null diagnosis still shows the label, and the next section starts a
                // fixed 0.7 lower.
                DrawLabelValuePair(marginLeft1, y, currentLabelText.DiagnosticText, "", textColor);
                return y - 0.7;
            }

            // 2. 计算标签宽度
            double labelWidth = normalFont.TextWidth(fontSizeLabelText, currentLabelText.DiagnosticText);

            // Word-boundary breaking applies to any culture other than zh-CN. Chinese text is
            // broken at any character.
            bool isEnglish = MainForm.cultureInfo.ToString() == "zh-CN" ? false : true;
            // The line step used below is 1.2 times the font's line spacing at label size.
            double fontHeight = normalFont.LineSpacing(fontSizeLabelText);

            // 3. 绘制诊断标签
            Contents.DrawText(normalFont, fontSizeLabelText, marginLeft1, y, currentLabelText.DiagnosticText);

            // 4. 处理文本：现在考虑文本可能只有一行的情况
            List<string> lines = ProcessDiagnosisText(diagnosis, labelWidth, 5.7, isEnglish);

            // 5. 检查是否被截断（限制最多显示11行）
            bool wasTruncated = false;
            // At most 11 lines are drawn. When more exist, the 11th keeps the remaining room and
            // ends with an ellipsis.
            if (lines.Count > 11)
            {
                wasTruncated = true;
                lines = lines.GetRange(0, 11);
            }

            // 6. 绘制文本行
            double currentY = y;
            for (int i = 0; i < lines.Count; i++)
            {
                // 计算这一行的X坐标：第一行考虑标签偏移，后面行从标签开始位置开始
                double lineX = (i == 0) ? (marginLeft1 + labelWidth) : marginLeft1;

                // 获取当前行的文本
                string lineText = lines[i];

                // 如果是截断的最后一行，需要添加省略号
                if (wasTruncated && i == lines.Count - 1)
                {
                    // 计算最大可用宽度
                    double maxWidth = 5.7;
                    // The limit used for the ellipsis line is the full 5.7 wrap width, not reduced
                    // by the label offset.
                    string ellipsis = "...";

                    // 截断当前行为一个可容纳省略号的长度
                    lineText = TruncateLineWithEllipsis(lineText, maxWidth, ellipsis);
                }

                // 绘制当前行
                Contents.DrawText(normalFont, fontSizeLabelText, lineX, currentY, textColor, lineText);

                // 如果不是最后一行，就移动到下一行
                if (i < lines.Count - 1)
                {
                    // The step is not applied after the last line, so currentY ends on the last
                    // drawn baseline.
                    currentY -= 1.2 * fontHeight; // 行高
                }
            }

            // 7. 计算返回位置：根据实际行数和文本高度计算
            int actualLinesCount = lines.Count;
            // Worked example, taking a line spacing of 0.16: with 3 lines the height is 0.576,
            // below 0.7, so the method returns y - 0.7. With 4 lines the height is 0.768, so it
            // returns y - 1.2 * 6 * 0.16 = y - 1.152, leaving two spare line steps.
            double textHeight = 1.2 * actualLinesCount * fontHeight;

            // 如果只有一行文本，需要特别处理
            if (textHeight < 0.7)
            {
                // 单行文本时返回 y - 0.7
                return y - 0.7;
            }
            else
            {
                // 多行文本时返回 y - 1.2 * (N + 2) * fontHeight
                return y - 1.2 * (actualLinesCount + 2) * fontHeight;
            }
        }

        private string TruncateLineWithEllipsis(string lineText, double maxWidth, string ellipsis)
        {
            // Binary-searches the longest prefix that fits maxWidth minus the ellipsis width.
            // Trailing spaces are then trimmed from that prefix.
            double ellipsisWidth = normalFont.TextWidth(fontSizeLabelText, ellipsis);

            // 计算文本需要的最大宽度（保留省略号空间）
            double maxTextWidth = maxWidth - ellipsisWidth;

            // 如果行文本已经超过最大宽度
            double lineWidth = normalFont.TextWidth(fontSizeLabelText, lineText);
            // A line that fits together with the ellipsis is kept whole, and "..." is still
            // appended.
            if (lineWidth + ellipsisWidth > maxWidth)
            {
                // 二分查找找到合适的截断点
                int left = 0;
                int right = lineText.Length;
                // Starting at 0 means that if not even one character fits, the result is just
                // "...".
                int bestEndIndex = 0;

                while (left <= right)
                {
                    // The search covers prefix lengths 0 to Length and relies on width growing
                    // with length. Each probe measures a new substring.
                    int mid = (left + right) / 2;
                    string testText = lineText.Substring(0, mid);
                    double testWidth = normalFont.TextWidth(fontSizeLabelText, testText);

                    if (testWidth <= maxTextWidth)
                    {
                        bestEndIndex = mid;
                        left = mid + 1;
                    }
                    else
                    {
                        right = mid - 1;
                    }
                }

                // 截取文本并添加省略号
                lineText = lineText.Substring(0, bestEndIndex).TrimEnd();
            }

            // Every return path ends in the ellipsis.
            return lineText + ellipsis;
        }
        /// <summary>
        /// Splits on every newline form, so "\r\n", "\n" and "\r" each start a paragraph. Each
        /// paragraph is trimmed and wrapped separately. A blank paragraph adds an empty line, which
        /// counts toward the 11-line limit.
        /// </summary>
        private List<string> ProcessDiagnosisText(string text, double labelWidth, double maxLineWidth, bool isEnglish)
        {
            List<string> lines = new List<string>();

            // 先按实际换行符分割
            string[] paragraphs = text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);

            foreach (string paragraph in paragraphs)
            {
                // Trimming drops leading and trailing spaces, so indentation inside the text is
                // lost.
                string trimmedParagraph = paragraph.Trim();

                // 处理空行
                if (string.IsNullOrEmpty(trimmedParagraph))
                {
                    // Adding the blank line also makes lines.Count non-zero, so later paragraphs
                    // wrap without the label offset.
                    lines.Add("");
                    continue;
                }

                // 将段落文本按宽度拆分为多行
                List<string> wrappedLines = WrapTextByWidth(trimmedParagraph, maxLineWidth,
                    lines.Count == 0 ? labelWidth : 0, isEnglish);

                // 添加到结果列表
                lines.AddRange(wrappedLines);
            }
            return lines;
        }
        /// <summary>
        /// Cuts text into lines that fit maxWidth. Only the first line is narrowed by
        /// firstLineOffset, the label width that DrawDiagnosisText puts before it. Each pass
        /// consumes the characters FindBreakPoint chose, so the loop ends when the index reaches
        /// the text length.
        /// </summary>
        private List<string> WrapTextByWidth(string text, double maxWidth, double firstLineOffset, bool isEnglish)
        {
            List<string> lines = new List<string>();
            int currentIndex = 0;
            bool isFirstLine = true;

            while (currentIndex < text.Length)
            {
                // 计算当前行的最大宽度
                double currentMaxWidth = maxWidth - (isFirstLine ? firstLineOffset : 0);

                // 找到合适的断点
                int breakPoint = FindBreakPoint(text, currentIndex, currentMaxWidth, isEnglish);

                // 确保至少有一个字符，避免无限循环
                if (breakPoint == 0)
                {
                    // Guarantees the index advances, so the loop cannot repeat at the same
                    // position.
                    breakPoint = 1;
                }

                // 提取当前行文本
                string lineText = text.Substring(currentIndex, breakPoint).TrimEnd();
                // Only the end is trimmed. A space kept at a word break belongs to the consumed
                // run, so the next line starts on the following word.
                lines.Add(lineText);

                // 移动到下一个位置
                currentIndex += breakPoint;
                // Lines after the first use the full width because DrawDiagnosisText draws them
                // from marginLeft1 rather than after the label.
                isFirstLine = false;
            }

            return lines;
        }
        /// <summary>
        /// Returns how many characters from startIndex form the next line. Binary search finds the
        /// longest run whose width fits maxWidth. For English text, the result is then pulled back
        /// to just after the last space.
        /// </summary>
        private int FindBreakPoint(string text, int startIndex, double maxWidth, bool isEnglish)
        {
            int remainingLength = text.Length - startIndex;
            // Zero is returned only when nothing remains.
            if (remainingLength == 0) return 0;

            // 使用二分查找最大适合宽度的字符数
            int left = 1;
            int right = remainingLength;
            // A default of 1 forces at least one character per line, even when a single character
            // is wider than maxWidth.
            int bestEndIndex = 1;

            while (left <= right)
            {
                // Probes lengths 1 to remainingLength; a fitting length raises the lower bound and
                // a failing one lowers the upper bound.
                int mid = (left + right) / 2;
                string testText = text.Substring(startIndex, mid);
                double testWidth = normalFont.TextWidth(fontSizeLabelText, testText);

                if (testWidth <= maxWidth)
                {
                    bestEndIndex = mid;
                    left = mid + 1;
                }
                else
                {
                    right = mid - 1;
                }
            }

            // 如果是英文且不是行尾，调整断点到单词边界
            if (isEnglish && bestEndIndex < remainingLength)
            {
                int actualEnd = startIndex + bestEndIndex;
                // A break is moved only when the character after the run is neither whitespace nor
                // punctuation. That is the case when the cut falls inside a word.
                if (actualEnd < text.Length && !char.IsWhiteSpace(text[actualEnd]) && !char.IsPunctuation(text[actualEnd]))
                {
                    // 查找最近的一个空白字符或标点符号
                    int lastBreak = text.LastIndexOf(' ', startIndex + bestEndIndex - 1, bestEndIndex);
                    if (lastBreak > startIndex)
                    {
                        // Example: with startIndex 0 and a 20-character fit whose last space is at
                        // index 14, the line becomes 15 characters, keeping the space. If there is
                        // no space after startIndex, the width-based cut stays.
                        bestEndIndex = lastBreak - startIndex + 1;
                    }
                }
            }

            // This count includes any trailing space; WrapTextByWidth trims that space from the
            // line but still skips past it.
            return bestEndIndex;
        }

        /// <summary>
        /// 绘制设备信息部分
        /// </summary>
        private double DrawDeviceInformation(double startY)
        {
            // Rows here begin 0.4 below the title, compared with 0.3 in the patient section.
            DrawUnderlinedTitle(marginLeft, startY, currentLabelText.DevoceInfomationText, fontSizeLeftTitle);

            double currentY = startY - 0.4;
            // The model and software version rows are always drawn, even when their values are
            // empty.
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.ModelText, summaryData.DMode, textColor);

            currentY -= 0.22;
            DrawLabelValuePair(marginLeft1, currentY, currentLabelText.DeviceVersionText, summaryData.SoftwareVer, textColor);

            // The serial-number row, and its row step, appear only when a serial number exists.
            if (!string.IsNullOrEmpty(summaryData.DeviceSN))
            {
                currentY -= 0.22;
                DrawLabelValuePair(marginLeft1, currentY, currentLabelText.DeviceSNText, summaryData.DeviceSN, textColor);
            }

            // The 0.7 gap below the last drawn row is where the summary title goes.
            return currentY - 0.7;
        }

        /// <summary>
        /// 绘制Summary梗概信息部分
        /// </summary>
        private double DrawSummaryInformation(double startY)
        {
            // 获取资源管理器和文化信息
            System.Resources.ResourceManager rm = MainForm.resourceManager;
            // Localized labels and text in this section come from the main form's resource manager
            // under its current culture.
            System.Globalization.CultureInfo ci = MainForm.cultureInfo;

            // The section title comes from resources rather than from the label-text object.
            DrawUnderlinedTitle(marginLeft, startY, rm.GetString("summaryInfo_dd_title", ci), fontSizeLeftTitle);

            double currentY = startY - 0.4;
            double secondColumnX = 4.435;

            // 设置日期格式 - 添加默认格式处理
            string datetimeFormat = MainForm.resourceManager.GetString("datetimeFormat", MainForm.cultureInfo);
            if (!string.IsNullOrEmpty(datetimeFormat))
            {
                datetimeFormat = datetimeFormat.Replace(" ", "");
            }
            else
            {
                // This fallback is day-first, unlike the year-first fallback used in the header
                // and birthday.
                datetimeFormat = "dd/MM/yyyy"; // 默认格式
            }

            // 监测时间范围
            string timeRange = summaryData.TimeDuration_Pair.Begin.ToString(datetimeFormat) + " " +
                rm.GetString("summaryInfo_dd_period_to", ci) + " " +
                summaryData.TimeDuration_Pair.End.ToString(datetimeFormat);
            // The period is shown as "Begin <to-text> End", with each date in the format chosen
            // above.
            DrawLabelValuePair(marginLeft1, currentY, rm.GetString("summaryInfo_dd_period_label", ci), timeRange, textColor);
            currentY -= 0.22;

            // 治疗模式
            // 治疗模式详细信息 - 根据Mode字段解析显示
            string modeDisplay = GetModeDisplay();
            DrawLabelValuePair(marginLeft1, currentY, rm.GetString("summaryInfo_dd_mode_label", ci), modeDisplay, textColor);
            currentY -= 0.22;

            // 参考时间
            string perDayHoursStr = summaryData.PerDayHours;
            // The text is shown as it is. TryParse, unlike Parse, does not throw on text that is no
            // time span, such as "24:00" for a period used around the clock.
            TimeSpan perDayTimeSpan;
            TimeSpan.TryParse(perDayHoursStr, out perDayTimeSpan);
            // The text is drawn as stored, followed directly by the localized night text, with no
            // separator added.
            string referenceTime = perDayHoursStr + rm.GetString("summaryInfo_dd_night_text", ci);
            DrawLabelValuePair(marginLeft1, currentY, rm.GetString("summaryInfo_dd_compliance_label", ci), referenceTime, textColor);
            currentY -= 0.22;

            // AHI
            DrawLabelValuePair(marginLeft1, currentY, rm.GetString("summaryInfo_dd_ahi", ci), " " + summaryData.AHi + "/h", textColor);
            // The AHI value has a leading space and the "/h" unit appended.
            currentY -= 0.22;

            // 50% 漏气 90%漏气
            DrawLabelValuePair(marginLeft1, currentY, rm.GetString("summaryInfo_dd_50leak_label", ci), summaryData.LeakPercent50 + " L/min", textColor);
            // The 90% leak shares the row with the 50% leak in the second column. Both values get
            // " L/min".
            DrawLabelValuePair(secondColumnX, currentY, rm.GetString("summaryInfo_dd_90leak_label", ci), summaryData.LeakPercent90 + " L/min", textColor);
            // The final row's y minus 0.3 is returned.
            return currentY - 0.3;
        }

        /// <summary>
        /// 根据SummaryData的字段获取治疗模式的显示文本 - 基于具体数值显示
        /// </summary>
        private string GetModeDisplay()
        {
            // 获取资源管理器和文化信息
            System.Resources.ResourceManager rm = MainForm.resourceManager;
            // Output is a single line of text for the mode row.
            System.Globalization.CultureInfo ci = MainForm.cultureInfo;

            // 获取治疗模式
            string therapyMode = string.IsNullOrEmpty(summaryData.LastWorkModel) ?
                                summaryData.WorkModel : summaryData.LastWorkModel;

            // LastWorkModel is preferred and WorkModel is the fallback. If both are empty, the
            // localized no-data text is shown.
            if (string.IsNullOrEmpty(therapyMode))
            {
                return rm.GetString("no_data_text", ci);
            }

            // 获取压力值
            string maxPressure = "";
            string minPressure = "";

            // 从 SummaryData 中提取压力值数字
            if (!string.IsNullOrEmpty(summaryData.MaxPressure))
            {
                // 去除 "cmH2O" 单位，只保留数字部分
                maxPressure = summaryData.MaxPressure.Replace(" cmH2O", "").Replace(" cmH20", "").Trim();
            }

            // Pressures lose their unit only when it follows a space, in either spelling, e.g.
            // "12.5 cmH2O" gives "12.5". Any other suffix stays in the value.
            if (!string.IsNullOrEmpty(summaryData.MinPressure))
            {
                // 去除 "cmH2O" 单位，只保留数字部分
                minPressure = summaryData.MinPressure.Replace(" cmH2O", "").Replace(" cmH20", "").Trim();
            }

            // Mode names are matched exactly and case-sensitively. A known mode with all its
            // needed pressures returns a formatted line here; otherwise break leads to the second
            // switch.
            switch (therapyMode)
            {
                case "CPAP":
                    // CPAP模式：Pr=X - 显示固定压力
                    if (!string.IsNullOrEmpty(maxPressure))
                        return string.Format("CPAP : P {0} cmH2O", maxPressure);
                    break;

                case "APAP":
                    // APAP模式：Pmin=X，Pmax=Y - 显示压力范围
                    if (!string.IsNullOrEmpty(minPressure) && !string.IsNullOrEmpty(maxPressure))
                        return string.Format("APAP : Pmin  {0} Pmax  {1} cmH2O", minPressure, maxPressure);
                    break;

                // For the BPAP modes, the maximum pressure is shown as IPAP and the minimum as
                // EPAP, e.g. "BPAP-S : IPAP 15 / EPAP 8 cmH2O".
                case "BPAP-S":
                    // BPAP-S模式：IPAP=X，EPAP=Y - 显示双水平压力
                    if (!string.IsNullOrEmpty(maxPressure) && !string.IsNullOrEmpty(minPressure))
                        return string.Format("BPAP-S : IPAP {0} / EPAP {1} cmH2O", maxPressure, minPressure);
                    break;

                case "AutoBPAP-S":
                    // AutoBPAP-S模式：IPAP=X，EPAP=Y - 显示双水平压力
                    if (!string.IsNullOrEmpty(maxPressure) && !string.IsNullOrEmpty(minPressure))
                        return string.Format("AutoBPAP-S : IPAPmax {0} / EPAPmin {1} cmH2O", maxPressure, minPressure);
                    break;

                case "BPAP-ST":
                    // BPAPST模式：IPAP=X，EPAP=Y - 显示定时双水平压力
                    if (!string.IsNullOrEmpty(maxPressure) && !string.IsNullOrEmpty(minPressure))
                        return string.Format("BPAP-ST : IPAP {0} / EPAP {1} cmH2O", maxPressure, minPressure);
                    break;

                case "BPAP-T":
                    // BPAP-T模式：IPAP=X，EPAP=Y - 显示定时双水平压力
                    if (!string.IsNullOrEmpty(maxPressure) && !string.IsNullOrEmpty(minPressure))
                        return string.Format("BPAP-T : IPAP {0} / EPAP {1} cmH2O", maxPressure, minPressure);
                    break;

                // ASV needs only the minimum pressure, which is shown as EPAP.
                case "ASV":
                    // ASV模式：EPAP=X - 显示呼气末压力
                    if (!string.IsNullOrEmpty(minPressure))
                        return string.Format("ASV : EPAP {0} cmH2O", minPressure);
                    break;

                // AutoASV shows both values as an EPAP range, with the minimum first.
                case "AutoASV":
                    // 自动ASV模式：显示EPAP范围
                    if (!string.IsNullOrEmpty(minPressure) && !string.IsNullOrEmpty(maxPressure))
                        return string.Format("AutoASV : EPAPmin {0} / EPAPmax {1} cmH2O", minPressure, maxPressure);
                    break;

                // An unknown mode name is shown as it is stored; the literal "none" maps to the
                // localized no-data text.
                default:
                    // 其他模式直接显示本地名称
                    if (therapyMode == "" || therapyMode == "none")
                        return rm.GetString("no_data_text", ci);
                    else
                        return therapyMode;
            }

            // 当压力数据不可用时，返回简单模式名称
            switch (therapyMode)
            {
                // Reached only after a break above, i.e. for a known mode whose needed pressure
                // values are missing. In that case the bare mode name is shown.
                case "CPAP":
                    return "CPAP";

                case "APAP":
                    return "APAP";

                case "BPAP-S":
                    return "BPAP-S";

                case "AutoBPAP-S":
                    return "AutoBPAP-S";

                case "BPAP-ST":
                    return "BPAP-ST";

                case "BPAP-T":
                    return "BPAP-T";

                case "ASV":
                    return "ASV";

                case "AutoASV":
                    return "AutoASV";

                default:
                    return therapyMode;
            }
        }

        /// <summary>
        /// 格式化小时数为HH:MM格式
        /// </summary>
        private string FormatHours(double hours)
        {
            // Rounds to whole minutes before splitting. For example, 7.51 h gives 450.6 min,
            // rounded to 451, and is shown as "7:31".
            int totalMinutes = (int)Math.Round(hours * 60);
            int hourPart = totalMinutes / 60;
            int minutePart = totalMinutes % 60;
            return hourPart.ToString() + ":" + minutePart.ToString("D2");
        }

        /// <summary>
        /// 绘制长文本字段（超长时截断并添加省略号）
        /// </summary>
        private double DrawLongTextField(double y, string label, string value)
        {
            // 如果值为空，直接显示空的标签和值
            if (string.IsNullOrEmpty(value))
            {
                // An empty value still draws the label, and y is returned unchanged like the other
                // paths.
                DrawLabelValuePair(marginLeft1, y, label, "", textColor);
                return y;
            }

            double labelWidth = normalFont.TextWidth(fontSizeLabelText, label);
            // The value may extend to x 6.97. This is computed as 6.97 minus the label width minus
            // marginLeft (1.0), even though drawing starts at marginLeft1 (1.3).
            double availableWidth = 6.97 - labelWidth - marginLeft;

            // 检查文本是否需要换行
            double valueWidth = normalFont.TextWidth(fontSizeLabelText, value);
            // A value that fits is drawn whole on one line. Longer values are never wrapped, only
            // cut.
            if (valueWidth <= availableWidth)
            {
                // 文本不需要换行
                DrawLabelValuePair(marginLeft1, y, label, value, textColor);
                return y;
            }

            // 文本需要换行，但只显示一行带省略号的文本
            // 参考诊断代码的实现方式
            Contents.DrawText(normalFont, fontSizeLabelText, marginLeft1, y, label);

            // 找到合适的截断点，预留"..."长度
            string ellipsis = "...";
            // Binary search over prefix lengths 0 to value.Length. A length is accepted when that
            // prefix plus "..." fits availableWidth.
            int left = 0;
            int right = value.Length;
            int bestEndIndex = 0;

            while (left <= right)
            {
                int mid = (left + right) / 2;
                // The ellipsis is measured as part of each candidate, unlike
                // TruncateLineWithEllipsis, which subtracts its width separately.
                string testText = value.Substring(0, mid) + ellipsis;
                double width = normalFont.TextWidth(fontSizeLabelText, testText);

                if (width <= availableWidth)
                {
                    bestEndIndex = mid;
                    left = mid + 1;
                }
                else
                {
                    right = mid - 1;
                }
            }

            // 截取文本并添加省略号
            string truncatedText = value.Substring(0, bestEndIndex) + ellipsis;

            // 绘制截断文本
            Contents.DrawText(normalFont, fontSizeLabelText, marginLeft1 + labelWidth, y, textColor, truncatedText);

            // The field always takes one row, so the caller alone decides the step to the next
            // field.
            return y;
        }
    }
}
