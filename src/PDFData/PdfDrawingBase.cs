/*
 * Shared page geometry and text and shape helpers for the PDF report pages. Subclasses set
 * Document, Contents and both fonts before calling any helper, because every helper draws through
 * them. Positions use PDF coordinates, where y grows upward from the page bottom.
 */
using System.Drawing;
using System.Windows.Forms;
using PdfFileWriter;
using BelteTia.EDFFile;

namespace BelteTia.PDFData
{
    // #############################################################################
    // PDF图表绘制器 - 用于Summary报告生成
    // #############################################################################

    /// <summary>
    /// PDF绘制基类
    /// </summary>
    public abstract class PdfDrawingBase
    {
        /// <summary>
        /// 8.27 by 11.69 is the A4 size in inches, and all positions and margins here use the same
        /// unit.
        /// </summary>
        protected const double A4Width = 8.27;
        protected const double A4Height = 11.69;
        protected const double marginLeft = 1.0;
        /// <summary>
        /// Data rows are indented to 1.3, while section titles use marginLeft at 1.0.
        /// </summary>
        protected const double marginLeft1 = 1.3;
        protected const double marginBottom = 0.35;
        protected const double fontSizeChart = 8.0;
        protected const double fontSizeLabelText = 10.0;
        protected const double fontSizeTitle = 16.0;
        protected const double fontSizeLeftTitle = 12.0;

        // 核心PDF对象
        protected PdfDocument Document;
        protected PdfPage Page;
        protected PdfContents Contents;
        /// <summary>
        /// The fonts are supplied from outside, through these properties or the page builder's
        /// NormalFont and BoldFont.
        /// </summary>
        protected PdfFont normalFont;
        protected PdfFont boldFont;

        // 属性
        public virtual PdfDocument DocumentProperty
        {
            // These properties give access to the same fields that subclasses use directly.
            get { return Document; }
            set { Document = value; }
        }

        public virtual PdfContents ContentsProperty
        {
            get { return Contents; }
            set { Contents = value; }
        }

        public virtual PdfFont NormalFontProperty
        {
            get { return normalFont; }
            set { normalFont = value; }
        }

        public virtual PdfFont BoldFontProperty
        {
            get { return boldFont; }
            set { boldFont = value; }
        }

        // 通用绘制方法
        protected void DrawText(double x, double y, string text, double fontSize = fontSizeLabelText, TextJustify justify = TextJustify.Left)
        {
            Contents.DrawText(normalFont, fontSize, x, y, justify, text);
        }

        protected void DrawBoldText(double x, double y, string text, double fontSize = fontSizeLabelText, TextJustify justify = TextJustify.Left)
        {
            Contents.DrawText(boldFont, fontSize, x, y, justify, text);
        }

        protected void DrawColoredText(double x, double y, string text, Color color, double fontSize = fontSizeLabelText)
        {
            Contents.DrawText(normalFont, fontSize, x, y, color, text);
        }

        protected void DrawUnderlinedTitle(double x, double y, string title, double fontSize)
        {
            Contents.DrawText(boldFont, fontSize, x, y, title);
            double titleWidth = boldFont.TextWidth(fontSize, title);
            // The underline sits 0.05 below the baseline and spans exactly the measured width of
            // the bold title.
            Contents.DrawLine(x, y - 0.05, x + titleWidth, y - 0.05);
        }

        protected void DrawLabelValuePair(double x, double y, string label, string value, Color valueColor)
        {
            // The label uses the current default color; only the value takes valueColor.
            Contents.DrawText(normalFont, fontSizeLabelText, x, y, label);
            double labelWidth = normalFont.TextWidth(fontSizeLabelText, label);
            // The value begins exactly where the label ends, so any spacing must be part of the
            // label text.
            Contents.DrawText(normalFont, fontSizeLabelText, x + labelWidth, y, valueColor, value);
        }

        protected void DrawColoredRectangle(double x, double y, double width, double height,
            Color strokeColor, Color fillColor, PaintOp paintOp)
        {
            // The save/restore pair keeps the given stroke and fill colors from affecting later
            // drawing.
            Contents.SaveGraphicsState();
            Contents.SetColorStroking(strokeColor);
            Contents.SetColorNonStroking(fillColor);
            Contents.DrawRectangle(x, y, width, height, paintOp);
            Contents.RestoreGraphicsState();
        }
        /// <summary>
        /// The posX argument is replaced by marginLeft, so only posY and height decide placement.
        /// </summary>
        protected void DrawChartArea(double posX, double posY, double height,
         string title, string unit, bool showLegend = true)
        {
            Contents.SaveGraphicsState();

            // The title baseline sits 0.2 below posY, and the box starts 0.1 lower with a 0.05
            // inset.
            posY -= 0.2;
            posX = marginLeft;
            Contents.DrawText(boldFont, fontSizeLabelText, posX, posY, title);

            posY -= 0.1;
            posX += 0.05;
            // With height 3.1, the box is 3.1 * 0.9 + 0.1 = 2.89 tall with a legend, or 2.79
            // without.
            double chartHeight = showLegend ? height * 0.9+0.1 : height * 0.9;
            
            // The box hangs below posY. Its width of 8.27 - 2 * 1.05 = 6.17 gives equal left and
            // right insets.
            Contents.DrawRectangle(posX, posY - chartHeight,
                A4Width - 2 * posX, chartHeight, PaintOp.Stroke);
            

            Contents.RestoreGraphicsState();
        }
    }
}
