using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using PdfFileWriter;
using BelteTia.EDFFile;

namespace BelteTia.PDFData
{
    /// <summary>
    /// Pressure chart drawer class
    /// Used to draw pressure summary charts (APAP, Auto-BiPAP)
    /// </summary>
    public class PressureChartDrawer : EnhancedChartDrawer
    {
        #region Field, Property

        // pressure type color settings
        private static readonly System.Drawing.Color cpapColor = System.Drawing.Color.Yellow; // CPAP pressure color
        private static readonly System.Drawing.Color apapColor = System.Drawing.Color.MediumPurple; // APAP 50% pressure color
        private static readonly System.Drawing.Color apapDDColor = System.Drawing.Color.AliceBlue; // APAP 90% pressure color
        private static readonly System.Drawing.Color autoS_XiColor = System.Drawing.Color.LightBlue; // Auto-S Xi 50% pressure color
        private static readonly System.Drawing.Color autoS_XiDiDingColor = System.Drawing.Color.LightPink; // Auto-S Xi 90% pressure color
        private static readonly System.Drawing.Color autoS_HuColor = System.Drawing.Color.DarkGreen; // Auto-S Hu 50% pressure color
        private static readonly System.Drawing.Color autoS_HuDiDingColor = System.Drawing.Color.LightGray; // Auto-S Hu 90% pressure color

        internal List<PressureLimitLine> pressureLimitLines;

        /// <summary>
        /// Multiple pressure limit line structure
        /// </summary>
        public class PressureLimitLine
        {
            /// <summary>
            /// Pressure value
            /// </summary>
            public double Value { get; set; }

            /// <summary>
            /// Line color
            /// </summary>
            public Color LineColor { get; set; }

            /// <summary>
            /// Line label text
            /// </summary>
            public string Label { get; set; }

            /// <summary>
            /// Legend text
            /// </summary>
            public string LegendText { get; set; }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="value">Pressure value</param>
            /// <param name="lineColor">Line color</param>
            /// <param name="label">Line label</param>
            /// <param name="legendText">Legend text</param>
            public PressureLimitLine(double value, Color lineColor, string label, string legendText = null)
            {
                Value = value;
                LineColor = lineColor;
                Label = label;
                // When no legend text is given, the line label is used as the legend text.
                LegendText = legendText ?? label;
            }
        }

        /// <summary>
        /// Series configuration with its data
        /// </summary>
        private class SeriesDataPair
        {
            public ChartSeriesConfig Series { get; set; }

            public Dictionary<DateTime, NEsPair<double>> Data { get; set; }
        }

        // data source related fields
        private SummaryGraphicsData summaryGraphics;
        private DataAnalysisHelper dataAnalysis;
        private NEsPair<DateTime> datePeriod;
        private PatientLableText labelText;

        #endregion

        #region initialize

        /// <summary>
        /// Constructor for pressure charts with proper configuration
        /// </summary>
        /// <param name="summaryGraphics">Summary graphics data</param>
        /// <param name="dataAnalysis">Data analysis helper</param>
        /// <param name="datePeriod">Date period</param>
        /// <param name="labelText">Label text</param>
        public PressureChartDrawer(
            SummaryGraphicsData summaryGraphics,
            DataAnalysisHelper dataAnalysis,
            NEsPair<DateTime> datePeriod,
            PatientLableText labelText)
            : base(CreatePressureChartConfig(summaryGraphics, labelText), summaryGraphics, datePeriod, 0, null, null, null)
        {
            // save reference to original data sources (compatibility)
            this.summaryGraphics = summaryGraphics;
            this.dataAnalysis = dataAnalysis;
            this.datePeriod = datePeriod;
            this.labelText = labelText;

            // initialize multiple pressure limit lines list
            pressureLimitLines = new List<PressureLimitLine>();
        }

        /// <summary>
        /// Add max pressure limit line (Red color by default)
        /// </summary>
        /// <param name="maxPressureValue">Max pressure value to set as limit</param>
        /// <param name="lineColor">Line color, if not specified, default to Red</param>
        /// <param name="customLabel">Custom label, if not specified, default uses multi-language label</param>
        public void AddMaxPressureLine(double maxPressureValue, Color? lineColor = null, string customLabel = null)
        {
            // A zero or negative value is ignored. This lets callers pass 0 to mean "no line",
            // which is also the default used by SetPressureLimitLines.
            if (maxPressureValue <= 0)
            {
                return; // if max pressure value is 0 or negative, do not add
            }

            // use default value if not specified
            Color finalLineColor = lineColor ?? System.Drawing.Color.Red;
            string finalLabel = customLabel ?? this.labelText.MaxPressureText;
            // The legend text shows one decimal place, for example "Max: 20.0 cmH2O". The unit
            // falls back to cmH2O when the label has none.
            string finalLegendText = string.Format("{0}: {1:F1} {2}", finalLabel, maxPressureValue, this.labelText.PressureUnitText ?? "cmH2O");

            // Create pressure limit line
            PressureLimitLine pressureLine = new PressureLimitLine(
                maxPressureValue,
                finalLineColor,
                finalLabel,
                finalLegendText
            );

            // No duplicate check is made. Calling this twice adds two lines and two legend
            // entries.
            pressureLimitLines.Add(pressureLine);
        }

        /// <summary>
        /// Add min pressure limit line (Blue color by default)
        /// </summary>
        /// <param name="minPressureValue">Min pressure value to set as limit</param>
        /// <param name="lineColor">Line color, if not specified, default to Blue</param>
        /// <param name="customLabel">Custom label, if not specified, default uses multi-language label</param>
        public void AddMinPressureLine(double minPressureValue, Color? lineColor = null, string customLabel = null)
        {
            if (minPressureValue <= 0)
            {
                return; // if min pressure value is 0 or negative, do not add
            }

            // use default value if not specified
            Color finalLineColor = lineColor ?? System.Drawing.Color.Blue;
            string finalLabel = customLabel ?? this.labelText.MinPressureText;
            string finalLegendText = string.Format("{0}: {1:F1} {2}", finalLabel, minPressureValue, this.labelText.PressureUnitText ?? "cmH2O");

            // Create pressure limit line
            PressureLimitLine pressureLine = new PressureLimitLine(
                minPressureValue,
                finalLineColor,
                finalLabel,
                finalLegendText
            );

            pressureLimitLines.Add(pressureLine);
        }

        /// <summary>
        /// Set max and min pressure limit lines simultaneously (convenient method)
        /// </summary>
        /// <param name="showMaxLine">Whether to show max pressure limit line</param>
        /// <param name="showMinLine">Whether to show min pressure limit line</param>
        /// <param name="maxValue">Max pressure limit value</param>
        /// <param name="minValue">Min pressure limit value</param>
        public void SetPressureLimitLines(bool showMaxLine, bool showMinLine, double maxValue = 0, double minValue = 0)
        {
            if (showMaxLine && maxValue > 0)
            {
                AddMaxPressureLine(maxValue);
            }

            if (showMinLine && minValue > 0)
            {
                AddMinPressureLine(minValue);
            }
        }

        /// <summary>
        /// Clear all pressure limit lines
        /// </summary>
        public void ClearPressureLimitLines()
        {
            pressureLimitLines.Clear();
        }

        /// <summary>
        /// Create pressure chart configuration
        /// </summary>
        private static ChartConfig CreatePressureChartConfig(
            SummaryGraphicsData summaryGraphics,
            PatientLableText labelText)
        {
            // dynamically calculate suitable Y axis max value
            double dataMaxValue = SummaryGraphicsData.AllowedMaxPressureShow;
            double yGap = 5; // 5 cmH2O as a Y axis interval
            // Rounds the Y maximum up to a whole multiple of the 5 cmH2O tick gap so the top tick
            // lands on the axis end; for example 23 gives 25, and 25 stays 25.
            double adjustedYMax = Math.Ceiling(dataMaxValue / yGap) * yGap;

            ChartConfig config = new ChartConfig
            {
                Title = labelText.PressureTitleText,
                Unit = labelText.PressureUnitText,
                YMaxValue = adjustedYMax,
                YMarkGap = yGap,
                YMarkCount = 1,
                Height = 3.1
            };

            // APAP 50% and 90% data sources - displayed in a group
            config.Series.Add(new ChartSeriesConfig
            {
                Name = "P50",
                Color = apapColor,
                Type = ChartType.StackedBar,
                DataSource = data => ConvertAPAPData(data.ApapForDrawing, true) // 50% value
            });

            config.Series.Add(new ChartSeriesConfig
            {
                Name = "P90",
                Color = apapDDColor,
                Type = ChartType.StackedBar,
                DataSource = data => ConvertAPAPData(data.ApapForDrawing, false) // 90% value
            });

            // Auto-BiPAP 50% IP and 90% IP data sources - Xi group
            // Only add if there's data to show
            if ((summaryGraphics.AutoBpapSXiForDrawing != null && summaryGraphics.AutoBpapSXiForDrawing.Count > 0) ||
                (summaryGraphics.AutoBpapSHuForDrawing != null && summaryGraphics.AutoBpapSHuForDrawing.Count > 0))
            {
                config.Series.Add(new ChartSeriesConfig
                {
                    Name = "50% IP",
                    Color = autoS_XiColor, // light blue
                    Type = ChartType.StackedBar,
                    DataSource = data => ConvertBPAPData(data.AutoBpapSXiForDrawing, true) // 50% value
                });

                config.Series.Add(new ChartSeriesConfig
                {
                    Name = "90% IP",
                    Color = autoS_XiDiDingColor, // light pink
                    Type = ChartType.StackedBar,
                    DataSource = data => ConvertBPAPData(data.AutoBpapSXiForDrawing, false) // 90% value
                });

                // Auto-BiPAP 50% EP and 90% EP data sources - Hu group
                config.Series.Add(new ChartSeriesConfig
                {
                    Name = "50% EP",
                    Color = autoS_HuColor, // dark green
                    Type = ChartType.StackedBar,
                    DataSource = data => ConvertBPAPData(data.AutoBpapSHuForDrawing, true) // 50% value
                });

                config.Series.Add(new ChartSeriesConfig
                {
                    Name = "90% EP",
                    Color = autoS_HuDiDingColor, // light gray
                    Type = ChartType.StackedBar,
                    DataSource = data => ConvertBPAPData(data.AutoBpapSHuForDrawing, false) // 90% value
                });
            }

            return config;
        }

        /// <summary>
        /// Convert APAP data to chart accepted format
        /// StackedBar shows full height with high value above low value
        /// </summary>
        /// <param name="sourceData">source APAP data (SortedList)</param>
        /// <param name="is50Percent">whether to call 50% value</param>
        /// <returns>chart format pressure data (Dictionary)</returns>
        private static Dictionary<DateTime, NEsPair<double>> ConvertAPAPData(
            SortedList<DateTime, NEsPair<double>> sourceData,
            bool is50Percent)
        {
            var result = new Dictionary<DateTime, NEsPair<double>>();

            if (sourceData == null)
                return result;

            foreach (var kvp in sourceData)
            {
                // only process APAP data with valid values and greater than 0
                if (kvp.Value.Begin > 0 && kvp.Value.End > 0)
                {
                    if (is50Percent)
                    {
                        // P50 series: bottom value, bottom value
                        result[kvp.Key] = new NEsPair<double>
                        {
                            Begin = kvp.Value.Begin, // the height of the bar
                            End = kvp.Value.Begin    // the bottom value
                        };
                    }
                    else
                    {
                        // P90 series: top value, top value (StackedBar will handle stacking)
                        result[kvp.Key] = new NEsPair<double>
                        {
                            Begin = kvp.Value.End, // the height of the bar
                            End = kvp.Value.End    // the bottom value
                        };
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Convert BPAP data to chart accepted format
        /// Similar to APAP logic, P50 shows lower part, P90 shows full height
        /// </summary>
        /// <param name="sourceData">source BPAP data (SortedList)</param>
        /// <param name="is50Percent">whether to call 50% value</param>
        /// <returns>chart format pressure data (Dictionary)</returns>
        private static Dictionary<DateTime, NEsPair<double>> ConvertBPAPData(
            SortedList<DateTime, NEsPair<double>> sourceData,
            bool is50Percent)
        {
            var result = new Dictionary<DateTime, NEsPair<double>>();

            if (sourceData == null)
                return result;

            foreach (var kvp in sourceData)
            {
                // Each percentile is filtered separately, so a day with only a 90% value still
                // yields a 90% entry.
                if (is50Percent && kvp.Value.Begin > 0)
                {
                    // 50% IP/EP: only show lower part (Begin value)
                    result[kvp.Key] = new NEsPair<double>
                    {
                        Begin = kvp.Value.Begin,
                        End = kvp.Value.Begin
                    };
                }
                else if (!is50Percent && kvp.Value.End > 0)
                {
                    // 90% IP/EP: show full height (End value), StackedBar will handle stacking
                    result[kvp.Key] = new NEsPair<double>
                    {
                        Begin = kvp.Value.End,
                        End = kvp.Value.End
                    };
                }
            }

            return result;
        }

        #endregion

        #region method

        /// <summary>
        /// Draw pressure chart
        /// </summary>
        public new void Draw(double posX, double posY)
        {
            // Use EnhancedChartDrawer's drawing functionality
            base.Draw(posX, posY);
        }

        /// <summary>
        /// Draw special legend (pressure groups + limit line legend)
        /// Pressure groups: P50/P90 and, when present, 50%/90% IP and 50%/90% EP - colored rectangles + black text
        /// Limit line legend (when limit lines are displayed) - colored line + text
        /// </summary>
        protected override void DrawLegendInTopLeft(ChartInfo chartInfo)
        {
            Contents.SaveGraphicsState();

            // Calculate legend position - displayed above chart
            double startX = chartInfo.Origin.X; // starting from chart left
            double legendY = chartInfo.Origin.Y + chartInfo.YAxisHeight + 0.3; // above chart

            // Draw pressure type legend: P50, P90 pressure groups
            Color[] pressureColors = { apapColor, apapDDColor };
            string[] pressureLabels = { "P50", "P90" };

            DrawPressureGroupLegend(startX, legendY, pressureColors, pressureLabels);

            // Calculate width of Pressure50%/Pressure90% group
            double pressureGroupWidth = GetGroupWidth(pressureLabels);
            double currentX = startX + pressureGroupWidth + LEGEND_GROUP_SPACING; // space for interval

            // Draw Auto-BiPAP legend if there's data
            if ((summaryGraphics.AutoBpapSXiForDrawing != null && summaryGraphics.AutoBpapSXiForDrawing.Count > 0) ||
                (summaryGraphics.AutoBpapSHuForDrawing != null && summaryGraphics.AutoBpapSHuForDrawing.Count > 0))
            {
                // Auto-S Xi pressure group legend: 50% IP, 90% IP
                Color[] autoSXiColors = { autoS_XiColor, autoS_XiDiDingColor };
                string[] autoSXiLabels = { "50% IP", "90% IP" };
                DrawPressureGroupLegend(currentX, legendY, autoSXiColors, autoSXiLabels);

                // Update X position
                double autoSXiGroupWidth = GetGroupWidth(autoSXiLabels);
                currentX += autoSXiGroupWidth + LEGEND_GROUP_SPACING;

                // Auto-S Hu pressure group legend: 50% EP, 90% EP
                Color[] autoSHuColors = { autoS_HuColor, autoS_HuDiDingColor };
                string[] autoSHuLabels = { "50% EP", "90% EP" };
                DrawPressureGroupLegend(currentX, legendY, autoSHuColors, autoSHuLabels);

                // Update currentX for next group
                double autoSHuGroupWidth = GetGroupWidth(autoSHuLabels);
                // The extra 1.5 adds a wider gap before the limit-line legend, but only when the
                // Auto-BiPAP groups are drawn.
                currentX += autoSHuGroupWidth + LEGEND_GROUP_SPACING + 1.5;
            }

            // Draw pressure limit legend (if multiple limit lines exist)
            if (pressureLimitLines != null && pressureLimitLines.Count > 0)
            {
                // Pressure limit legend height: item height + margin
                double limitItemHeight = 0.16; // item height
                double limitMargin = 0.05; // top and bottom margin
                // Height is one item plus top and bottom margins: 0.16 + 2*0.05 = 0.26. This is
                // fixed no matter how many limit lines are listed.
                double limitLegendHeight = limitItemHeight + limitMargin * 2;

                // Calculate maximum text width
                double maxLabelWidth = pressureLimitLines.Max(line => normalFont.TextWidth(6, line.LegendText));
                double limitLegendWidth = marginBottom + maxLabelWidth + 0.05;

                // Align to Pressure50%/Pressure90% legend
                double legendX = currentX; // left X of limit line legend
                double backgroundY = legendY - limitLegendHeight + limitMargin; // Y of limit line legend background

                // Draw limit line legend background
                DrawLegendBackground(legendX - 0.05, backgroundY, limitLegendWidth, limitLegendHeight);

                double limitStartY = legendY - limitMargin;

                // Draw all limit line legends (from top to bottom)
                // First limit line: higher (starting from limitStartY)
                double currentY = limitStartY;

                for (int i = 0; i < pressureLimitLines.Count; i++)
                {
                    var limitLine = pressureLimitLines[i];
                    // Each further limit line moves down by rectHeight from the first.
                    double itemY = currentY - (i * rectHeight);

                    // Use custom method for drawing, without background settings
                    DrawPressureLimitLineLegendItemNoBg(legendX, itemY, limitLine);
                }
            }

            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// Draw legend item for pressure limit line without background - colored line + black text
        /// </summary>
        private void DrawPressureLimitLineLegendItemNoBg(double x, double y, PressureLimitLine limitLine)
        {
            // Draw colored line
            Contents.SetLineWidth(0.01);
            Contents.SetColorStroking(limitLine.LineColor);

            // limit line position unchanged
            double lineY = y - rectHeight * 0.25 + rectHeight* 0.25;

            // color line length
            Contents.DrawLine(x, lineY, x + 0.25, lineY);

            // Set text color to black
            Contents.SetColorNonStroking(System.Drawing.Color.Black);
            double bottom_padding = 0.06;
            Contents.DrawText(normalFont, 6, x + 0.30, y - rectHeight + bottom_padding, limitLine.LegendText);
        }

        /// <summary>
        /// Calculate width of pressure group legend
        /// </summary>
        private double GetGroupWidth(string[] labels)
        {
            double maxLabelWidth = labels.Max(label => normalFont.TextWidth(8, label));
            double spaceBetween = 0.05;  // colored rectangle and label space
            // This must match the totalWidth formula in DrawPressureGroupLegend so the next group
            // starts just after the background.
            return rectWidth + spaceBetween + maxLabelWidth + 0.1;
        }

        /// <summary>
        /// Draw legend item for pressure group: 2 colored rectangles + ordered labels
        /// </summary>
        private void DrawPressureGroupLegend(double x, double y, Color[] colors, string[] labels)
        {
            double maxLabelWidth = labels.Max(label => normalFont.TextWidth(8, label));
            double spaceBetween = 0.05;  // colored rectangle and label space
            double itemHeight = 0.26;  // total height of all items
            double totalWidth = rectWidth + spaceBetween + maxLabelWidth + 0.1;

            // Calculate legend background boundaries
            double backgroundCenterY = y - itemHeight + 0.05;  // vertical position of background

            // Draw legend background
            DrawLegendBackground(x - 0.05, backgroundCenterY, totalWidth, itemHeight);

            // Set border color and fill color
            Contents.SetLineWidth(0.01);
            Contents.SetColorStroking(System.Drawing.Color.Black);

            // Draw 2 colored rectangles (from top to bottom)
            Contents.SetColorNonStroking(colors[0]); // first item: top
            // The top swatch is placed at a fixed offset of 0.16 below y. The bottom one is placed
            // rectHeight below y.
            Contents.DrawRectangle(x, y - 0.16, rectWidth, rectHeight, PaintOp.FillStroke);
            
            Contents.SetColorNonStroking(colors[1]); // second item: bottom
            Contents.DrawRectangle(x, y - rectHeight, rectWidth, rectHeight, PaintOp.FillStroke);

            // Set text color to black
            Contents.SetColorNonStroking(System.Drawing.Color.Black);

            // Draw label text (leave space at bottom)
            double labelX = x + rectWidth + spaceBetween;
            double bottom_padding = 0.05;

            // First line label (above the first colored rectangle)
            Contents.DrawText(normalFont, 6, labelX, y - 0.16 + bottom_padding, labels[0]);

            // Second line label (above the second colored rectangle)
            Contents.DrawText(normalFont, 6, labelX, y - rectHeight + bottom_padding, labels[1]);
        }

        /// <summary>
        /// Draw actual data
        /// </summary>
        protected override void DrawData(ChartInfo info)
        {
            Contents.SaveGraphicsState();
            Contents.Translate(info.Origin);

            Contents.SetLineWidth(0.001);
            Contents.SetColorStroking(System.Drawing.Color.Black);

            // process all series data
            var allSeriesData = new List<SeriesDataPair>();
            foreach (var series in chartConfig.Series)
            {
                // The series are read back by position in GetDataValue, so the order they are
                // added in CreatePressureChartConfig (P50, P90, 50% IP, 90% IP, 50% EP, 90% EP)
                // must stay fixed.
                var seriesData = series.DataSource(summaryGraphicsData);
                allSeriesData.Add(new SeriesDataPair { Series = series, Data = seriesData });
            }

            // collect all possible dates
            var allDates = new HashSet<DateTime>();
            foreach (var seriesPair in allSeriesData)
            {
                foreach (var kvp in seriesPair.Data)
                {
                    // The range keeps dateRange.Begin, the axis's first slot, and leaves out
                    // dateRange.End, which has no slot. A date must also appear in
                    // UsedDatesForSummaryGraphic.
                    if (kvp.Key >= dateRange.Begin && kvp.Key < dateRange.End &&
                        dataAnalysis.UsedDatesForSummaryGraphic.Contains(kvp.Key))
                    {
                        allDates.Add(kvp.Key);
                    }
                }
            }

            // render data by date
            var sortedDates = allDates.OrderBy(d => d).ToList();
            foreach (var actualDate in sortedDates)
            {
                // calculate the pixel X coordinate of this date on chart
                double dayOffset = (actualDate - dateRange.Begin).TotalDays;
                double totalDays = (dateRange.End - dateRange.Begin).TotalDays;
                // totalDays is zero when the range begin equals its end. No dates pass the
                // exclusive filter in that case, so this line is never reached with a zero
                // divisor.
                double pixelsPerDay = info.XAxisLength / totalDays;
                double dateX = dayOffset * pixelsPerDay;

                // calculate bar width (slightly smaller than single day width)
                double barWidth = pixelsPerDay * 0.6;

                // key: calculate X coordinate starting from coordinate system origin(0,0) (Translate has translated coordinate system)
                double actualStartX = dateX;

                // get six series data
                double pressure50 = GetDataValue(allSeriesData, 0, actualDate); // P50
                // The index is the position in chartConfig.Series. When there is no Auto-BiPAP
                // data only two series exist, and indexes 2 to 5 fall back to 0 through the Count
                // check in GetDataValue.
                double pressure90 = GetDataValue(allSeriesData, 1, actualDate); // P90
                double sXi50 = GetDataValue(allSeriesData, 2, actualDate); // Auto-S Pressure50% IP
                double sXi90 = GetDataValue(allSeriesData, 3, actualDate); // Auto-S Pressure90% IP
                double sHu50 = GetDataValue(allSeriesData, 4, actualDate); // Auto-S Pressure50% EP
                double sHu90 = GetDataValue(allSeriesData, 5, actualDate); // Auto-S Pressure90% EP

                // draw APAP group (P50, P90) - draw 2 sections at same x position
                if (pressure50 > 0 || pressure90 > 0)
                {
                    // The APAP bar and the Auto-BiPAP half-bars start at the same X. On a day that
                    // has both, the Auto-BiPAP bars are drawn on top of the APAP bar.
                    DrawStackedPressureBar(actualStartX, barWidth, pressure50, pressure90, apapColor, apapDDColor, info);
                }

                // draw Auto-BiPAP group (50% IP, 90% IP) and (50% EP, 90% EP) - draw 2 bars side by side
                if (sXi50 > 0 || sXi90 > 0 || sHu50 > 0 || sHu90 > 0)
                {
                    // divide barWidth, draw Auto-S Xi and Auto-S Hu side by side within same date interval
                    double halfBarWidth = barWidth / 2; // each bar width is half of original width

                    // draw 50% IP and 90% IP (Xi group), starting from actualStartX
                    if (sXi50 > 0 || sXi90 > 0)
                    {
                        DrawStackedPressureBar(actualStartX, halfBarWidth, sXi50, sXi90, autoS_XiColor, autoS_XiDiDingColor, info);
                    }

                    // draw 50% EP and 90% EP (Hu group), starting from actualStartX + halfBarWidth
                    if (sHu50 > 0 || sHu90 > 0)
                    {
                        DrawStackedPressureBar(actualStartX + halfBarWidth, halfBarWidth, sHu50, sHu90, autoS_HuColor, autoS_HuDiDingColor, info);
                    }
                }
            }

            Contents.RestoreGraphicsState();

            // draw multiple pressure limit lines (if exist)
            DrawMultiplePressureLimitLines(info);
        }

        /// <summary>
        /// Draw multiple pressure limit lines
        /// </summary>
        private void DrawMultiplePressureLimitLines(ChartInfo info)
        {
            if (pressureLimitLines == null || pressureLimitLines.Count == 0)
                return;

            Contents.SaveGraphicsState();
            Contents.Translate(info.Origin);

            // draw each pressure limit line
            foreach (var limitLine in pressureLimitLines)
            {
                DrawSinglePressureLimitLine(info, limitLine);
            }

            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// Draw single pressure limit line
        /// </summary>
        private void DrawSinglePressureLimitLine(ChartInfo info, PressureLimitLine limitLine)
        {
            // Check if limit line value exceeds chart data range, avoid drawing outside chart
            if (limitLine.Value <= 0 || limitLine.Value > info.YMaxValue)
                return;

            // calculate Y coordinate of limit line
            double limitY = (limitLine.Value / info.YMaxValue) * info.YAxisHeight;

            // set line style - using limit line setting color
            Contents.SetColorStroking(limitLine.LineColor);
            Contents.SetLineWidth(0.015);

            // draw horizontal line
            Contents.DrawLine(0, limitY, info.XAxisLength, limitY);

            // Reset color to default black
            Contents.SetColorStroking(System.Drawing.Color.Black);
        }

        /// <summary>
        /// Get the value of specified series on specified date
        /// </summary>
        private double GetDataValue(List<SeriesDataPair> allSeriesData, int seriesIndex, DateTime date)
        {
            // A missing series index or date returns 0, and callers treat 0 as "no bar".
            if (seriesIndex < allSeriesData.Count && allSeriesData[seriesIndex].Data.ContainsKey(date))
            {
                return allSeriesData[seriesIndex].Data[date].Begin; // press value
            }
            return 0; // no value
        }

        /// <summary>
        /// Draw stacked pressure bars (50% and 90% values)
        /// Bar positions start from coordinate system origin (0,0), considering Translate has been applied
        /// </summary>
        /// <param name="x">bar X coordinate (relative to coordinate system origin)</param>
        /// <param name="width">bar width</param>
        /// <param name="value50">50% value</param>
        /// <param name="value90">90% value</param>
        /// <param name="color50">50% bar color</param>
        /// <param name="color90">90% bar color</param>
        /// <param name="info">chart information</param>
        private void DrawStackedPressureBar(double x, double width, double value50, double value90,
                                          Color color50, Color color90, ChartInfo info)
        {
            // draw 50% value part - basic section (draw from coordinate system bottom 0)
            if (value50 > 0)
            {
                // Height is scaled from zero at the axis origin. For example, 10 on a 25 maximum
                // with a 2.5 axis height gives 1.0.
                double height50 = (value50 / info.YMaxValue) * info.YAxisHeight;
                // note: here draw from 0, because Translate has translated coordinate system to (t,b)
                // avoid drawing height exceeding chart axis range
                if (height50 > info.YAxisHeight)
                    height50 = info.YAxisHeight;
                Contents.SetColorNonStroking(color50);
                Contents.DrawRectangle(x, 0, width, height50, PaintOp.FillStroke);
            }

            // draw 90% value part (upper stacked) - increment section
            if (value90 > value50)
            {
                // height50 is recomputed here without the clamp. If P50 already exceeds the axis,
                // incrementHeight becomes zero or negative through the cap on the next lines.
                double height50 = (value50 / info.YMaxValue) * info.YAxisHeight;
                double incrementHeight = ((value90 - value50) / info.YMaxValue) * info.YAxisHeight;
                // avoid stacked height exceeding chart axis range
                if (height50 + incrementHeight > info.YAxisHeight)
                    incrementHeight = info.YAxisHeight - height50;
                Contents.SetColorNonStroking(color90);
                Contents.DrawRectangle(x, height50, width, incrementHeight, PaintOp.FillStroke);
            }
            // if 90% value is less than or equal to 50% value (shouldn't happen normally), only draw 90% full height
            else if (value90 > 0 && value50 == 0)
            {
                double height90Only = (value90 / info.YMaxValue) * info.YAxisHeight;
                // avoid height exceeding chart axis range
                if (height90Only > info.YAxisHeight)
                    height90Only = info.YAxisHeight;
                Contents.SetColorNonStroking(color90);
                Contents.DrawRectangle(x, 0, width, height90Only, PaintOp.FillStroke);
            }
        }

        #endregion
    }
}
