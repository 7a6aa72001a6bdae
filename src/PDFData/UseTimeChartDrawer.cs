/*
 * Renders a PDF chart of daily device use times over a date period. Each day is a column on the
 * x-axis, and each use session is a colored bar on a 24-hour y-axis that runs from noon to the
 * next noon, colored by that session's therapy mode. Draw runs the steps in a fixed order: frame,
 * title, y-axis, x-axis, bars, legend. The x-axis step must come before the bars because it sets
 * ChartInfo.Xgap, the width of one day, which the bars use. The legend lists the modes chosen by
 * GetModesToShow, plus a key for the Sunday marker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BelteTia.EDFFile;
using PdfFileWriter;

namespace BelteTia.PDFData
{
    public class UseTimeChartDrawer : ChartDrawingBase
    {
        /// <summary>
        /// Dark red fill for the Sunday triangles and lines on the chart, and for the Sunday key in
        /// the legend.
        /// </summary>
        private readonly Color triangleColor = Color.FromArgb(255, 192, 0, 0);

        /// <summary>
        /// Gives each mode its bar and legend color. A session whose mode has no entry here gets no
        /// bar, and the legend walks only these entries, so a mode must be listed here to appear at
        /// all.
        /// </summary>
        private readonly Dictionary<CureMode, Color> modeColors = new Dictionary<CureMode, Color>
        {
            { CureMode.CPAP, Color.Yellow },
            { CureMode.AUTO_CPAP, Color.FromArgb(255, 249, 150, 70) },
            { CureMode.S, Color.FromArgb(255, 255, 102, 153) },
            { CureMode.AUTO_S, Color.FromArgb(255, 255, 102, 255) },
            { CureMode.ST, Color.FromArgb(255, 29, 10, 255) },
            { CureMode.T, Color.FromArgb(255, 29, 255, 255) },
            { CureMode.ASV, Color.SkyBlue },
            { CureMode.AutoASV, Color.Silver }
        };

        /// <summary>
        /// Supplies the per-day session lists and the per-day mode lists that DrawData pairs by
        /// index; GetModesToShow also reads the mode lists.
        /// </summary>
        private SummaryGraphicsData summaryGraphics;

        /// <summary>
        /// Its UsedDatesForSummaryGraphic list decides which days DrawData draws.
        /// </summary>
        private DataAnalysisHelper dataAnalysis;

        /// <summary>
        /// The x-axis spans End minus Begin in days, and sessions keyed on days outside [Begin,
        /// End) are not drawn.
        /// </summary>
        private NEsPair<DateTime> datePeriod;

        /// <summary>
        /// Supplies the chart title and the Sunday legend text.
        /// </summary>
        private PatientLableText labelText;

        /// <summary>
        /// When set, the legend lists the modes this model supports instead of the modes found in
        /// the data.
        /// </summary>
        private MachineModel? deviceModel;

        /// <summary>
        /// Leaves the device model null, so the legend is built from the modes in the data or from
        /// a default set.
        /// </summary>
        public UseTimeChartDrawer(SummaryGraphicsData summaryGraphics, DataAnalysisHelper dataAnalysis, NEsPair<DateTime> datePeriod, PatientLableText labelText)
            : this(summaryGraphics, dataAnalysis, datePeriod, labelText, null)
        {
        }

        public UseTimeChartDrawer(SummaryGraphicsData summaryGraphics, DataAnalysisHelper dataAnalysis, NEsPair<DateTime> datePeriod, PatientLableText labelText, MachineModel? deviceModel)
        {
            this.summaryGraphics = summaryGraphics;
            this.dataAnalysis = dataAnalysis;
            this.datePeriod = datePeriod;
            this.labelText = labelText;
            this.deviceModel = deviceModel;
        }

        /// <summary>
        /// posY is the top edge: the frame starts 0.18 below it and everything else is placed
        /// downward from it. With posY = 10, the frame spans 9.82 down to 6.92, the x-axis sits at
        /// 7.44, the y-axis top at 9.24 and the legend row at 7.12, so all of them fall inside the
        /// frame.
        /// </summary>
        public void Draw(double posX, double posY)
        {
            DrawChartFrame(posX, posY, 2.9);
            // Moves the origin right and down to the bottom-left corner of the plot area. The
            // 24-hour scale has 7 marks, 4 hours apart.
            posX += 0.53;
            posY -= 2.56;
            ChartInfo chartInfo = new ChartInfo
            {
                Origin = new PointD(posX, posY),
                XAxisLength = 5.3,
                YAxisHeight = 1.8,
                YMaxValue = 24.0,
                YmarkCount = 7.0,
                YmarkGap = 4.0,
                Ygap = 0.075
            };
            // Passing no unit lowers the title by rectWidth, into the space a unit line would
            // otherwise take.
            DrawTitleAndUnitInside(chartInfo, labelText.UseTimeTitleText, null, 3.1);
            DrawYAxisForTime(chartInfo);
            // Must run before DrawData, because it sets chartInfo.Xgap, which DrawData reads for
            // bar positions and widths.
            DrawXAxis(chartInfo, true);
            DrawData(chartInfo);
            DrawLegendAtBottom(chartInfo);
        }

        /// <summary>
        /// Ignores the incoming posX and uses a fixed left margin of 1.05. The rectangle is
        /// therefore A4Width − 2.1 wide and centered on the page whatever posX the caller passes.
        /// Its top is 0.18 below posY and it extends height downward.
        /// </summary>
        private void DrawChartFrame(double posX, double posY, double height)
        {
            Contents.SaveGraphicsState();
            posX = 1.0;
            posY -= 0.18;
            posX += 0.05;
            Contents.DrawRectangle(posX, posY - height, A4Width - 2.0 * posX, height, PaintOp.Stroke);
            Contents.RestoreGraphicsState();
        }

        private void DrawTitleAndUnitInside(ChartInfo chartInfo, string title, string unit, double height)
        {
            Contents.SaveGraphicsState();
            // The title sits 0.38 above the top of the y-axis and is centered over the x-axis.
            double titleY = chartInfo.Origin.Y + chartInfo.YAxisHeight + 0.38;
            if (string.IsNullOrEmpty(unit))
            {
                titleY -= rectWidth;
            }

            double x = chartInfo.Origin.X + chartInfo.XAxisLength / 2.0;
            Contents.DrawText(boldFont, 10.0, x, titleY, TextJustify.Center, title);
            if (!string.IsNullOrEmpty(unit))
            {
                Contents.DrawText(normalFont, 8.0, x, titleY - 0.2, TextJustify.Center, unit);
            }

            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// Lays out one row of color keys plus a Sunday key under the x-axis. The first pass adds
        /// up each item's box, measured text width and gap to get the row width used for centering.
        /// The second pass draws the items and advances by the same per-item amount.
        /// </summary>
        private void DrawLegendAtBottom(ChartInfo chartInfo)
        {
            Contents.SaveGraphicsState();
            HashSet<CureMode> modesToShow = GetModesToShow();
            int fontSize = 6;
            double itemGap = 0.15;
            double legendWidth = 0.0;
            foreach (KeyValuePair<CureMode, Color> modeColor in modeColors)
            {
                if (modesToShow.Contains(modeColor.Key))
                {
                    string compactModeName = GetCompactModeName(modeColor.Key);
                    double textWidth = normalFont.TextWidth(fontSize, compactModeName);
                    legendWidth += rectWidth + textWidth + itemGap;
                }
            }

            string text = "Sun";
            double sundayTextWidth = normalFont.TextWidth(fontSize, text);
            // The Sunday key takes 0.2 before its text, which matches the text offset used in
            // DrawCompactSundayLegend.
            legendWidth += 0.2 + sundayTextWidth + itemGap;
            // When the row is wider than the axis, the gap between items becomes rectWidth; the
            // font size stays at 6.
            if (legendWidth > chartInfo.XAxisLength)
            {
                fontSize = 6;
                itemGap = rectWidth;
            }

            // A row wider than the axis gives a start to the left of the y-axis.
            double legendStartX = chartInfo.Origin.X + (chartInfo.XAxisLength - legendWidth) / 2.0;
            // 0.32 below the x-axis, which places it under the date labels drawn 0.15 and 0.2
            // below the axis.
            double legendY = chartInfo.Origin.Y - 0.32;
            double currentX = legendStartX;
            foreach (KeyValuePair<CureMode, Color> modeColor in modeColors)
            {
                if (modesToShow.Contains(modeColor.Key))
                {
                    DrawCompactLegendItem(currentX, legendY, GetCompactModeName(modeColor.Key), modeColor.Value, fontSize);
                    string compactModeName = GetCompactModeName(modeColor.Key);
                    double textWidth = normalFont.TextWidth(fontSize, compactModeName);
                    currentX += rectWidth + textWidth + itemGap;
                }
            }

            DrawCompactSundayLegend(currentX, legendY, text, fontSize);
            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// Short mode names for the legend row; any mode not listed maps to an empty string.
        /// </summary>
        private string GetCompactModeName(CureMode mode)
        {
            switch (mode)
            {
                case CureMode.CPAP:
                    return "CPAP";
                case CureMode.AUTO_CPAP:
                    return "APAP";
                case CureMode.S:
                    return "S";
                case CureMode.AUTO_S:
                    return "Auto-S";
                case CureMode.ST:
                    return "ST";
                case CureMode.T:
                    return "T";
                case CureMode.ASV:
                    return "ASV";
                case CureMode.AutoASV:
                    return "AutoASV";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Draws a black-outlined box filled with the mode color, then the label 0.04 past the box,
        /// with the fill reset to black so the text is black. It saves no graphics state, so the
        /// line width and stroke color it sets stay in effect until the caller restores.
        /// </summary>
        private void DrawCompactLegendItem(double x, double y, string text, Color color, int fontSize)
        {
            Contents.SetLineWidth(0.01);
            Contents.SetColorStroking(Color.Black);
            Contents.SetColorNonStroking(color);
            Contents.DrawRectangle(x, y, rectWidth, rectHeight, PaintOp.FillStroke);
            Contents.SetColorNonStroking(Color.Black);
            Contents.DrawText(normalFont, fontSize, x + rectWidth + 0.04, y, text);
        }

        /// <summary>
        /// Draws a downward-pointing triangle with its tip at y and its base rectHeight higher,
        /// running from x − 0.03 to x + 0.13, then the label 0.2 to the right.
        /// </summary>
        private void DrawCompactSundayLegend(double x, double y, string text, int fontSize)
        {
            Contents.SaveGraphicsState();
            Contents.SetColorNonStroking(triangleColor);
            PointF[] points = new PointF[3]
            {
                new PointF((float)(x + 0.05), (float)y),
                new PointF((float)(x - 0.03), (float)(y + rectHeight)),
                new PointF((float)(x + 0.13), (float)(y + rectHeight))
            };
            Contents.DrawPolygon(points, PaintOp.Fill);
            Contents.SetColorNonStroking(Color.Black);
            Contents.DrawText(normalFont, fontSize, x + 0.2, y, text);
            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// Same triangle as the compact key, with 8-point text; when labelText.SandayText is null
        /// the text falls back to "Sunday".
        /// </summary>
        private void DrawSundayLegend(double x, double y)
        {
            Contents.SaveGraphicsState();
            Contents.SetColorNonStroking(triangleColor);
            PointF[] points = new PointF[3]
            {
                new PointF((float)(x + 0.05), (float)y),
                new PointF((float)(x - 0.03), (float)(y + rectHeight)),
                new PointF((float)(x + 0.13), (float)(y + rectHeight))
            };
            Contents.DrawPolygon(points, PaintOp.Fill);
            Contents.SetColorNonStroking(Color.Black);
            string text = labelText.SandayText ?? "Sunday";
            Contents.DrawText(normalFont, 8.0, x + 0.2, y, text);
            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// Box and label as in DrawCompactLegendItem, but with 8-point text.
        /// </summary>
        private void DrawLegendItem(double x, double y, string text, Color color)
        {
            Contents.SetLineWidth(0.01);
            Contents.SetColorStroking(Color.Black);
            Contents.SetColorNonStroking(color);
            Contents.DrawRectangle(x, y, rectWidth, rectHeight, PaintOp.FillStroke);
            Contents.SetColorNonStroking(Color.Black);
            Contents.DrawText(normalFont, 8.0, x + rectWidth + 0.04, y, text);
        }

        /// <summary>
        /// Works in coordinates moved to the chart origin. It draws the date ticks, sets info.Xgap
        /// to the width of one day and, if asked, marks each Sunday.
        /// </summary>
        protected override void DrawXAxis(ChartInfo info, bool markSunday = true)
        {
            Contents.SaveGraphicsState();
            Contents.Translate(info.Origin);
            Contents.SetLineWidth(0.008);
            Contents.DrawLine(0.0, 0.0, info.XAxisLength, 0.0);
            // totalDays keeps fractions of a day, and the segment count is its whole part. For a
            // period of exactly 7 days from midnight, 8 ticks are drawn 5.3 / 7 ≈ 0.757 apart, one
            // per date. For 7.5 days there are still 7 segments, but ticks fall about 1.07 days
            // apart, so later labels can skip a date.
            double totalDays = (datePeriod.End - datePeriod.Begin).TotalDays;
            int segmentCount = (int)totalDays;
            if (segmentCount > 0)
            {
                string format = GetDateFormat("MM/dd");
                for (int i = 0; i <= segmentCount; i++)
                {
                    double x = (double)i / segmentCount * info.XAxisLength;
                    DateTime tickDate = datePeriod.Begin.AddDays(i * totalDays / segmentCount);
                    Contents.DrawLine(x, 0.0, x, -0.05, 0.008);
                    string text = tickDate.ToString(format);
                    // Labels alternate between two heights so that neighboring dates don't overlap
                    // when the ticks are close together.
                    if (i % 2 == 0)
                    {
                        Contents.DrawText(normalFont, 5.0, x, -0.15, TextJustify.Center, text);
                    }
                    else
                    {
                        Contents.DrawText(normalFont, 5.0, x, -0.2, TextJustify.Center, text);
                    }
                }
            }

            // The width of one day, for example 5.3 / 7 ≈ 0.757 for a 7-day period. DrawData and
            // the Sunday markers place day offset d at d × Xgap.
            info.Xgap = info.XAxisLength / totalDays;
            if (markSunday)
            {
                // Walks calendar days from Begin's date up to, but not including, End's date.
                for (DateTime day = datePeriod.Begin.Date; day < datePeriod.End.Date; day = day.AddDays(1.0))
                {
                    if (day.DayOfWeek == DayOfWeek.Sunday)
                    {
                        double dayOffset = (day - datePeriod.Begin).TotalDays;
                        // If Begin has a time of day, its own date lies before Begin and gets a
                        // negative offset, so that day is never marked.
                        if (dayOffset >= 0.0 && dayOffset < totalDays)
                        {
                            double markerX = dayOffset * info.Xgap;
                            Contents.SetColorNonStroking(triangleColor);
                            // A downward triangle with its tip at the top of the y-axis and its
                            // base 0.08 above, 2 × rectHeight wide, followed by a line from the
                            // x-axis to just above the plot. Both sit at the start of the Sunday,
                            // which is the left edge of that day's bars.
                            PointF[] points = new PointF[3]
                            {
                                new PointF((float)markerX, (float)info.YAxisHeight),
                                new PointF((float)(markerX - rectHeight), (float)info.YAxisHeight + 0.08f),
                                new PointF((float)(markerX + rectHeight), (float)info.YAxisHeight + 0.08f)
                            };
                            Contents.DrawPolygon(points, PaintOp.Fill);
                            Contents.SetColorNonStroking(triangleColor);
                            Contents.SetColorStroking(triangleColor);
                            Contents.DrawLine(markerX, 0.0, markerX, info.YAxisHeight + rectHeight);
                            Contents.SetColorNonStroking(Color.Black);
                        }
                    }
                }
            }

            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// Hour labels from bottom to top: noon, through midnight, to the next noon. Its seven
        /// entries match the YmarkCount of 7 and the 4-hour YmarkGap set in Draw.
        /// </summary>
        private List<int> GetTimeYMarkList()
        {
            return new List<int> { 12, 16, 20, 0, 4, 8, 12 };
        }

        private void DrawYAxisForTime(ChartInfo info)
        {
            Contents.SaveGraphicsState();
            Contents.Translate(info.Origin);
            Contents.SetLineWidth(0.008);
            Contents.DrawLine(0.0, 0.0, 0.0, info.YAxisHeight);
            List<int> timeYMarkList = GetTimeYMarkList();
            // With YAxisHeight 1.8 and seven marks, the ticks are 0.3 apart, one every 4 hours.
            double markGap = info.YAxisHeight / (timeYMarkList.Count - 1);
            for (int i = 0; i < timeYMarkList.Count; i++)
            {
                double y = i * markGap;
                Contents.DrawLine(0.0, y, -0.05, y, 0.008);
                // Midnight is labeled 24 rather than 0.
                string text = ((timeYMarkList[i] == 0) ? "24" : timeYMarkList[i].ToString());
                Contents.DrawText(normalFont, 6.0, -0.1, y, TextJustify.Right, text);
                // The bottom gridline is skipped because it would lie on the x-axis.
                if (i > 0)
                {
                    Contents.SaveGraphicsState();
                    Contents.SetLineWidth(0.002);
                    Contents.SetColorStroking(Color.LightGray);
                    Contents.DrawLine(0.0, y, info.XAxisLength, y);
                    Contents.RestoreGraphicsState();
                }
            }

            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// Has an empty body, so calling it draws nothing.
        /// </summary>
        protected override void DrawHeader(double posX, double posY, double width, double height)
        {
        }

        /// <summary>
        /// Chooses the modes the legend lists. When a device model is given, these are the model's
        /// supported modes. Otherwise they are every mode found in the data. When the data holds
        /// none, a default set is used, whose ST/T and ASV/AutoASV entries depend on the static
        /// flags IsContainsST and IsModelCA.
        /// </summary>
        private HashSet<CureMode> GetModesToShow()
        {
            HashSet<CureMode> modes = new HashSet<CureMode>();
            if (deviceModel.HasValue)
            {
                CureMode[] supportedModes = VentilatorHelper.GetSupportedModes(deviceModel.Value);
                foreach (CureMode mode in supportedModes)
                {
                    modes.Add(mode);
                }
            }
            else
            {
                // A null map, or a null list for a day, is skipped rather than causing a failure.
                if (summaryGraphics.ModelToUsetimeForDrawing != null)
                {
                    foreach (KeyValuePair<DateTime, List<CureMode>> day in summaryGraphics.ModelToUsetimeForDrawing)
                    {
                        if (day.Value != null)
                        {
                            foreach (CureMode mode in day.Value)
                            {
                                modes.Add(mode);
                            }
                        }
                    }
                }

                if (modes.Count == 0)
                {
                    modes.Add(CureMode.CPAP);
                    modes.Add(CureMode.AUTO_CPAP);
                    modes.Add(CureMode.S);
                    modes.Add(CureMode.AUTO_S);
                    if (SummaryGraphicsData.IsContainsST)
                    {
                        modes.Add(CureMode.ST);
                        modes.Add(CureMode.T);
                    }

                    if (!SummaryGraphicsData.IsModelCA)
                    {
                        modes.Add(CureMode.ASV);
                        modes.Add(CureMode.AutoASV);
                    }
                }
            }

            return modes;
        }

        /// <summary>
        /// Trims the string and removes spaces and hyphens before comparing, so " x-y " is compared
        /// as "xy". An exact, case-insensitive name match is tried over all values before any
        /// substring match, so where one enum name contains another, the longer name still wins for
        /// its own exact text. Null, whitespace-only or unmatched input returns null.
        /// </summary>
        public static MachineModel? TryParseMachineModel(string modelString)
        {
            if (string.IsNullOrWhiteSpace(modelString))
            {
                return null;
            }

            modelString = modelString.Trim().Replace(" ", "").Replace("-", "");
            MachineModel[] values = (MachineModel[])Enum.GetValues(typeof(MachineModel));
            foreach (MachineModel machineModel in values)
            {
                if (machineModel.ToString().Equals(modelString, StringComparison.OrdinalIgnoreCase))
                {
                    return machineModel;
                }
            }

            foreach (MachineModel machineModel in values)
            {
                // Returns the first value, in Enum.GetValues order, whose name occurs anywhere in
                // the cleaned string.
                if (modelString.IndexOf(machineModel.ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return machineModel;
                }
            }

            return null;
        }

        /// <summary>
        /// Longer mode names than GetCompactModeName, such as BPAP-S for S; any mode not listed
        /// gives an empty string.
        /// </summary>
        private string GetModeName(CureMode mode)
        {
            switch (mode)
            {
                case CureMode.CPAP:
                    return "CPAP";
                case CureMode.AUTO_CPAP:
                    return "APAP";
                case CureMode.S:
                    return "BPAP-S";
                case CureMode.AUTO_S:
                    return "AutoBPAP-S";
                case CureMode.ST:
                    return "BPAP-ST";
                case CureMode.T:
                    return "BPAP-T";
                case CureMode.ASV:
                    return "ASV";
                case CureMode.AutoASV:
                    return "Auto ASV";
                default:
                    return "";
            }
        }

        private double GetModeSpacing(CureMode mode)
        {
            switch (mode)
            {
                case CureMode.CPAP:
                case CureMode.AUTO_CPAP:
                case CureMode.ASV:
                    return 0.4;
                case CureMode.S:
                    return 0.5;
                case CureMode.AUTO_S:
                    return 0.75;
                case CureMode.T:
                case CureMode.ST:
                case CureMode.AutoASV:
                    return 0.6;
                default:
                    return 0.4;
            }
        }

        /// <summary>
        /// Draws one bar per use session, in coordinates moved to the chart origin. A day is drawn
        /// only if it is in UsedDatesForSummaryGraphic, and session j is colored by mode j of that
        /// day's mode list.
        /// </summary>
        protected override void DrawData(ChartInfo info)
        {
            Contents.SaveGraphicsState();
            Contents.Translate(info.Origin);
            Contents.SetLineWidth(0.001);
            Contents.SetColorStroking(Color.Black);
            foreach (KeyValuePair<DateTime, List<NEsPair<DateTime>>> keyV in summaryGraphics.UseTimeForDrawing)
            {
                // Compares full DateTime values, so a used date with a different time of day does
                // not match this key.
                if (!dataAnalysis.UsedDatesForSummaryGraphic.Exists((DateTime t) => t == keyV.Key))
                {
                    continue;
                }

                List<CureMode> dayModes = summaryGraphics.ModelToUsetimeForDrawing[keyV.Key];
                // Days before the period's start, or on or after its end, are skipped: the
                // axis has a slot for its start day but none for its end day.
                // The mode list must have exactly one entry per session, because the two lists
                // are matched by index below.
                if (keyV.Key < datePeriod.Begin || dayModes == null || dayModes.Count != keyV.Value.Count || keyV.Key >= datePeriod.End)
                {
                    continue;
                }

                for (int j = 0; j < keyV.Value.Count; j++)
                {
                    // All sessions of a day share one column, whose left edge is the day's offset
                    // from Begin times Xgap.
                    double x = (keyV.Key - datePeriod.Begin).TotalDays * info.Xgap;
                    // Times are turned into hours plus minutes; seconds are dropped.
                    double startHour = keyV.Value[j].Begin.Hour + keyV.Value[j].Begin.Minute / 60.0;
                    double endHour = keyV.Value[j].End.Hour + keyV.Value[j].End.Minute / 60.0;
                    // Hours before noon are moved to 24–36, so the axis runs from noon to the next
                    // noon and an overnight session is continuous. For example, 22:30 to 06:15
                    // becomes 22.5 to 30.25.
                    if (startHour < 12.0)
                    {
                        startHour += 24.0;
                    }

                    if (endHour < 12.0)
                    {
                        endHour += 24.0;
                    }
                    else if (endHour == 12.0 && keyV.Value[j].End.Minute == 0 && keyV.Value[j].End.Second == 0)
                    {
                        // An end of exactly 12:00:00 is taken as the following noon, so the bar
                        // reaches the top of the axis instead of the bottom.
                        endHour += 24.0;
                    }

                    // Positions are measured up from the noon at the bottom. For 22.5 to 30.25
                    // with YAxisHeight 1.8: barY = 10.5 / 24 × 1.8 = 0.7875 and barHeight = 7.75 /
                    // 24 × 1.8 = 0.58125.
                    double barY = (startHour - 12.0) / 24.0 * info.YAxisHeight;
                    double barHeight = (endHour - startHour) / 24.0 * info.YAxisHeight;
                    // A session whose mode has no color entry is skipped.
                    if (modeColors.ContainsKey(dayModes[j]))
                    {
                        Contents.SetColorNonStroking(modeColors[dayModes[j]]);
                        // Bars are 60% of a day's width, starting at the day's left edge, so the
                        // Sunday line runs along the bar's left side.
                        Contents.DrawRectangle(x, barY, info.Xgap * 0.6, barHeight, PaintOp.FillStroke);
                    }
                }
            }

            Contents.RestoreGraphicsState();
        }
    }
}
