/*
 * Draws one summary-graph band whose daily bars come from a list of Begin/End pairs, plus an
 * optional second list whose End minus Begin is stacked on top. SetData stores the lists. Drawing
 * then draws the legend beside the axis and calls HistogramDraw, which also records the per-day
 * text that GetCurContext returns. When SummaryGraphicsData.IsUsedForDD is set, the band uses the
 * base two-part bar and a two-entry legend; otherwise it draws three stacked segments with a
 * three-entry legend. Brush colours are read from system settings and written back when changed or
 * unreadable.
 */
using BelteTia.EDFFile;
using BelteTia.SysConfig;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BelteTia.DrawItem.DrawingItems
{
    class AHIAIDrewing : DrawItemBase
    {
        private SortedList<DateTime, NEsPair<double>> csaDataForDrawing = new SortedList<DateTime, NEsPair<double>>();
        bool lastIsUsedForDD;

        /// <summary>
        /// Fill for the stacked segment and its legend box. Its colour is read only here, from
        /// Color_CSA, the same setting CSADrawing's SetColor writes; SetColor below does not touch
        /// it.
        /// </summary>
        SolidBrush csaHistogramBrush { get; set; }
        public AHIAIDrewing()
        {
            lastIsUsedForDD = SummaryGraphicsData.IsUsedForDD;
            UpdateItemLanguage();
            // The axis runs from 0 to 40 with a label every 5 units. CreateStandardYAxis and
            // CreateScaleYAxis look up this registry entry by type, so it must exist before the
            // first Drawing call.
            MaxValue = 40;
            DrawTypeMaxVlaue.dictionary[GetType()] = new Tuple<float, float>(MaxValue, 5);
            try
            {
                // FromHtml throws on a malformed stored colour; the fallback colours are then
                // written back so the next start reads valid settings. An AHI colour already read
                // is kept.
                histogramBrush = new SolidBrush(ColorTranslator.FromHtml(SystemSettings.Color_AHIAI));
                csaHistogramBrush = new SolidBrush(ColorTranslator.FromHtml(SystemSettings.Color_CSA));
            }
            catch (Exception)
            {
                histogramBrush = histogramBrush ?? new SolidBrush(Color.Blue);
                SystemSettings.Color_AHIAI = ColorTranslator.ToHtml(histogramBrush.Color);
                csaHistogramBrush = new SolidBrush(Color.Yellow);
                SystemSettings.Color_CSA = ColorTranslator.ToHtml(csaHistogramBrush.Color);
            }
        }

        /// <summary>
        /// Unlike the base two-list SetData, neither override here sets an automatic zoom, so the
        /// scale stays as earlier calls left it. A null second list becomes an empty one, so
        /// HistogramDraw can test its keys directly.
        /// </summary>
        public override void SetData(SortedList<DateTime, List<NEsPair<DateTime>>> useTime, SortedList<DateTime, NEsPair<double>> ahiData, SortedList<DateTime, NEsPair<double>> csaData)
        {
            useTimeList = useTime;
            dataForDrawing = ahiData;
            if (csaData != null)
            {
                csaDataForDrawing = csaData;
            }
            else
            {
                csaDataForDrawing = new SortedList<DateTime, NEsPair<double>>();
            }
        }

        public override void SetData(SortedList<DateTime, List<NEsPair<DateTime>>> useTime, SortedList<DateTime, NEsPair<double>> ahiData)
        {
            useTimeList = useTime;
            dataForDrawing = ahiData;
            csaDataForDrawing = new SortedList<DateTime, NEsPair<double>>();
        }

        /// <summary>
        /// Only the primary brush and its setting change; the stacked segment keeps the colour read
        /// at construction.
        /// </summary>
        public override void SetColor(Color tColor)
        {
            base.SetColor(tColor);
            SystemSettings.Color_AHIAI = ColorTranslator.ToHtml(histogramBrush.Color);
        }

        public override void Drawing(Graphics g, int t, int w)
        {
            if (g == null)
            {
                return;
            }

            // lastIsUsedForDD holds the mode the title was built for. If the flag has changed
            // since, the title is reloaded before base.Drawing prints it.
            if (lastIsUsedForDD != SummaryGraphicsData.IsUsedForDD)
            {
                lastIsUsedForDD = SummaryGraphicsData.IsUsedForDD;
                UpdateItemLanguage();
            }

            base.Drawing(g, t, w);
            // With the defaults, (200 - 58 - 16) / 2 - 1 = 62, so the boxes sit left of the axis
            // at x 200 and their text starts at x 80.
            int xleft = (titleRectWidth - RectMarginLeft - OneDateWidth) / 2 - 1;//Put Letter on the right side.
            int y = Top + (titleRectHeight - 36) / 2;
            if (!SummaryGraphicsData.IsUsedForDD)
            {
                y = Top + (titleRectHeight - 54) / 2;
                // The extra CSA legend entry only exists in non-DD mode, so the legend starts 9 px
                // higher to stay centred with three 18 px boxes instead of two.
                graphic.FillRectangle(csaHistogramBrush, xleft, y, OneDateWidth, 18);
                graphic.DrawRectangle(penBlack, xleft, y, OneDateWidth, 18);
                graphic.DrawString(MainForm.resourceManager.GetString("summaryGraph_ahi_ahi",MainForm.cultureInfo), markFont, rightLetterBrush, xleft + OneDateWidth + 2, y);
                y += 18;
            }

            // Top to bottom, the legend mirrors the bar read from the top down: stacked segment,
            // white middle, filled base.
            graphic.FillRectangle(Brushes.White, xleft, y, OneDateWidth, 18);
            graphic.DrawRectangle(penBlack, xleft, y, OneDateWidth, 18);
            graphic.DrawString(MainForm.resourceManager.GetString("summaryGraph_ahi_oai",MainForm.cultureInfo), markFont, rightLetterBrush, xleft + OneDateWidth + 2, y);

            y += 18;
            graphic.FillRectangle(histogramBrush, xleft, y, OneDateWidth, 18);
            graphic.DrawRectangle(penBlack, xleft, y, OneDateWidth, 18);
            graphic.DrawString(MainForm.resourceManager.GetString("summaryGraph_ahi_ohi",MainForm.cultureInfo), markFont, rightLetterBrush, xleft + OneDateWidth + 2, y);

            HistogramDraw();
        }

        /// <summary>
        /// Outside DD mode, each shown day gets a filled base from 0 to the pair's Begin value, a
        /// white part from there to its End value, and the second series' End minus Begin stacked
        /// on top. All three are placed with GetYPosition, so zoom and scroll apply to them.
        /// </summary>
        protected override void HistogramDraw()
        {
            if(SummaryGraphicsData.IsUsedForDD)
            {
                base.HistogramDraw();
                return;
            }

            if (startShowDate == DateTime.MinValue || endShowDate == DateTime.MinValue)
            {
                return;
            }

            // Days are walked one at a time up to and including endShowDate. Lookups use the exact
            // DateTime, so data keys must share startShowDate's time of day.
            DateTime tempTime = startShowDate;
            dayString.Clear();
            while (DateTime.Compare(tempTime, endShowDate) <= 0)
            {
                float x = GetXPosition(tempTime);
                if (x != float.NegativeInfinity && x > titleRectWidth)
                {
                    string outString = "";
                    if (dataForDrawing.ContainsKey(tempTime) && dataForDrawing[tempTime] != null)
                    {
                        var yAxis = GetYPosition(0);
                        float end = (float)dataForDrawing[tempTime].Begin; //AHIEnd -> Begin
                        float begin = (float)dataForDrawing[tempTime].End;//AHIBegin->end
                                                                         //Make AHI Begin<End;
                        float oahiBand = begin - end;
                        float yend = GetYPosition(end);
                        float ybegin = GetYPosition(begin);

                        // Example: Begin 4 and End 10 give end 4, begin 10 and a band of 6, so the
                        // base fills 0 to 4 and the white part spans 4 to 10.
                        if (end > 0)
                        {
                            graphic.FillRectangle(histogramBrush, x + 1, yend, OneDateWidth - 2, yAxis - yend - 1);
                            graphic.DrawRectangle(penBlack, x + 1, yend, OneDateWidth - 3, yAxis - yend - 1);
                        }

                        if (oahiBand > 0)
                        {
                            graphic.FillRectangle(Brushes.White, x + 1, ybegin, OneDateWidth - 2, yend - ybegin - 1);
                            graphic.DrawRectangle(penBlack, x + 1, ybegin, OneDateWidth - 3, yend - ybegin - 1);
                        }
                        // This starts at the top of the white part, so a day whose second entry
                        // has End not above Begin reports AHI equal to OAHI.
                        float csaEndValue = begin;
                        if (csaDataForDrawing.ContainsKey(tempTime) && csaDataForDrawing[tempTime] != null)
                        {
                            // Example: a second entry with Begin 2 and End 5 gives 3, stacking a
                            // segment from 10 to 13 on the bar above.
                            var tCSADelta = (float)(csaDataForDrawing[tempTime].End - csaDataForDrawing[tempTime].Begin);
                            if (tCSADelta > 0)
                            {
                                csaEndValue = begin + tCSADelta;
                                float ycsaend = GetYPosition(csaEndValue);
                                graphic.FillRectangle(csaHistogramBrush, x + 1, ycsaend, OneDateWidth - 2, ybegin - ycsaend - 1);
                                graphic.DrawRectangle(penBlack, x + 1, ycsaend, OneDateWidth - 3, ybegin - ycsaend - 1);
                            }
                        }


                        // For the example above the text reads AHI: 13.0, OAHI: 10.0, OHI: 4.0 on
                        // three lines. Without a second entry, the format uses only arguments 1
                        // and 2, giving just the OAHI and OHI lines.
                        if (csaDataForDrawing.ContainsKey(tempTime) && csaDataForDrawing[tempTime] != null)
                        {
                            outString = string.Format("AHI: {0:F1}\r\nOAHI: {1:F1}\r\nOHI: {2:F1}", csaEndValue, begin, end);
                        }
                        else
                        {
                            outString = string.Format("OAHI: {1:F1}\r\nOHI: {2:F1}", end + begin, begin, end);
                        }
                    }
                    // A day without data still gets an empty string. The dictionary was cleared
                    // above and each date is visited once per pass.
                    dayString.Add(tempTime, outString);
                }
                tempTime = tempTime.AddDays(1);
            }
        }

        /// <summary>
        /// The resource key depends on the mode. SplitFirstLine drops the first line of a
        /// multi-line string, and only the remainder becomes the title.
        /// </summary>
        public override void UpdateItemLanguage()
        {
            string firstLine, title;
            if(SummaryGraphicsData.IsUsedForDD)
            {
                SplitFirstLine(MainForm.resourceManager.GetString("summaryGraph_ahi_title", MainForm.cultureInfo), out firstLine, out title);
            }
            else
            {
                SplitFirstLine(MainForm.resourceManager.GetString("summaryGraph_fensafen_ahi_title", MainForm.cultureInfo), out firstLine, out title);
            }
            
            Title = title;
            WorkUnit = MainForm.resourceManager.GetString("summaryGraph_ahi_unit", MainForm.cultureInfo);
        }
    }
}
