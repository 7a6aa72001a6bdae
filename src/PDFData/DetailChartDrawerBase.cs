/*
 * Draws the frame and the time scale of a detail chart for one noon-to-noon window, and leaves the
 * chart body to subclasses. Draw frames the chart area, moves chartInfo.Origin inside it, and
 * works out the visible time window from periodDict. It then hands control to
 * DrawDetailChartContent. DrawDynamicDetailXAxis and DrawDynamicTime read dynamicBegin, dynamicEnd
 * and totalHours, which are only set inside Draw. They therefore give correct results only when
 * called during or after DrawDetailChartContent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PdfFileWriter;
using BelteTia.EDFFile;

namespace BelteTia.PDFData
{
    /// <summary>
    /// Base class for detailed chart drawers
    /// </summary>
    public abstract class DetailChartDrawerBase : ChartDrawingBase
    {
        protected DetailGraphicsData detailGraphics;
        protected DateTime date;
        protected string title;
        protected string unit;
        protected ChartInfo chartInfo;
        /// <summary>
        /// dynamicBegin, dynamicEnd and totalHours are recomputed by CalculateDynamicTimeRange on
        /// each Draw and keep their default values until then.
        /// </summary>
        protected DateTime dynamicBegin;
        protected DateTime dynamicEnd;
        protected double totalHours;
        /// <summary>
        /// Optional; only keys whose Begin lies inside the noon window can move the axis start, and
        /// a null or empty dictionary keeps the full 24 hours.
        /// </summary>
        protected Dictionary<NEsPair<DateTime>, double> periodDict;

        protected DetailChartDrawerBase(DetailGraphicsData detailGraphics, DateTime date,
                                      string title, string unit, ChartInfo chartInfo,
                                      Dictionary<NEsPair<DateTime>, double> periodDict = null)
        {
            this.detailGraphics = detailGraphics;
            this.date = date;
            this.title = title;
            this.unit = unit;
            this.chartInfo = chartInfo;
            this.periodDict = periodDict;
        }

        public virtual void Draw(double posX, double posY)
        {
            // Line breaks are stripped so the title is passed to DrawChartArea as a single line.
            title = title.Replace("\r\n", "").Replace("\n", "").Replace("\r", "");
            DrawChartArea(posX, posY, GetChartHeight(), title, unit, ShouldShowLegend());

            // The origin sits 0.53 right of the area's corner and lower by the subclass offset;
            // the axis methods translate to this point.
            posX += 0.53;
            posY -= GetPositionOffset();
            chartInfo.Origin = new PointD(posX, posY);

            // Calculate dynamic time range
            CalculateDynamicTimeRange();

            DrawDetailChartContent();
        }

        protected virtual void CalculateDynamicTimeRange()
        {
            // When date is at midnight, this gives a window from noon on date to noon on the next
            // day.
            var standardBegin = date.AddHours(12);
            var standardEnd = date.AddHours(36);

            if (periodDict != null && periodDict.Count > 0)
            {
                // Periods starting before or after the window are ignored.
                var allKeys = periodDict.Keys
                    .Where(key => key.Begin >= standardBegin && key.Begin < standardEnd)
                    .ToList();

                if (allKeys.Any())
                {
                    var minTime = allKeys.Min(key => key.Begin);
                    // The start is truncated to the whole hour so ticks land on hour marks; for
                    // example, a first period at 21:40 gives a start of 21:00 and 15 hours up to
                    // 12:00.
                    dynamicBegin = new DateTime(minTime.Year, minTime.Month, minTime.Day, minTime.Hour, 0, 0);

                    // Truncation can fall below standardBegin when date carries minutes, so the
                    // start is clamped back to it.
                    if (dynamicBegin < standardBegin)
                    {
                        dynamicBegin = standardBegin;
                    }
                    // The end never moves, so the window can only shrink from the left.
                    dynamicEnd = standardEnd;
                    totalHours = (dynamicEnd - dynamicBegin).TotalHours;
                    return;
                }
            }

            dynamicBegin = standardBegin;
            dynamicEnd = standardEnd;
            totalHours = 24;
        }

        /// <summary>
        /// Draw dynamic X-axis time scale
        /// </summary>
        protected virtual void DrawDynamicDetailXAxis(ChartInfo info)
        {
            Contents.SaveGraphicsState();
            Contents.Translate(info.Origin);

            Contents.DrawLine(0, 0, info.XAxisLength, 0, 0.008);
            // Xgap is written back into info as axis units per hour, so content drawn later can
            // place times with it.
            info.Xgap = info.XAxisLength / totalHours;

            var timeLabels = new List<string>();
            var timePositions = new List<DateTime>();

            // Major ticks fall every two hours, and both ends are included when they land on the
            // step; with 15 hours, labels appear at offsets 0 through 14 and 16 is never
            // generated.
            for (var time = dynamicBegin; time <= dynamicEnd; time = time.AddHours(2))
            {
                timeLabels.Add(time.ToString("HH") + ":00");
                timePositions.Add(time);
            }

            for (var i = 0; i < timePositions.Count; i++)
            {
                if (timePositions[i] > dynamicEnd)
                {
                    break;
                }

                double hoursDiff = (timePositions[i] - dynamicBegin).TotalHours;
                double posX = hoursDiff * info.Xgap;

                if (posX <= info.XAxisLength)
                {
                    Contents.DrawLine(posX, 0, posX, 0.05, 0.012);
                    Contents.DrawText(normalFont, 6, posX, -0.1, TextJustify.Center, timeLabels[i]);

                    if (i < timePositions.Count - 1)
                    {
                        // A minor tick goes one hour after each major tick, except after the last
                        // one.
                        double middlePosition = hoursDiff + 1.0;
                        double middleX = middlePosition * info.Xgap;
                        if (middleX <= info.XAxisLength)
                        {
                            Contents.DrawLine(middleX, 0, middleX, 0.03, 0.012);
                        }
                    }
                }
            }

            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// Draw date labels on X-axis
        /// </summary>
        protected virtual void DrawDynamicTime(ChartInfo info, DateTime date)
        {
            Contents.SaveGraphicsState();
            Contents.Translate(info.Origin);

            double thisWidth = 0.8;
            double thisHeight = 0.2;
            double thisLineHeight = normalFont.LineSpacing(8);
            string dateFormat = GetFullDateFormat();

            // This is the x position of the first midnight after the start; with 12:00 to 12:00 it
            // is 12/24 of the axis, the midpoint.
            var nextDay = dynamicBegin.Date.AddDays(1);
            double hoursUntilNextDay = (nextDay - dynamicBegin).TotalHours;
            double nextDayPosition = (hoursUntilNextDay / totalHours) * info.XAxisLength;
            // If the window stays on one calendar date, a single centred label is drawn.
            bool hasDateChange = dynamicBegin.Date != dynamicEnd.Date;

            if (!hasDateChange)
            {
                double centerPos = info.XAxisLength / 2 - thisWidth / 2;
                Contents.DrawRectangle(centerPos, -0.4, thisWidth, thisHeight, PaintOp.Stroke);
                Contents.DrawText(normalFont, 8, centerPos + thisWidth / 2, -0.3 - thisLineHeight * marginBottom,
                    TextJustify.Center, dynamicBegin.ToString(dateFormat));
            }
            else
            {
                // When midnight leaves too little room for a first-day label, only the next day's
                // date is shown. It sits at the midnight position, at least thisWidth*rectWidth
                // from the left, and is pulled back if it would overrun the axis.
                if (nextDayPosition < thisWidth + rectWidth)
                {
                    double nextDayPos = Math.Max(nextDayPosition, thisWidth * rectWidth);

                    if (nextDayPos + thisWidth > info.XAxisLength)
                    {
                        nextDayPos = info.XAxisLength - thisWidth - rectWidth;
                    }

                    Contents.DrawRectangle(nextDayPos, -0.4, thisWidth, thisHeight, PaintOp.Stroke);
                    var nextDayDate = dynamicBegin.Date.AddDays(1);
                    Contents.DrawText(normalFont, 8, nextDayPos + thisWidth / 2, -0.3 - thisLineHeight * marginBottom,
                        TextJustify.Center, nextDayDate.ToString(dateFormat));
                }
                else
                {
                    // The first label is centred in the part of the axis before midnight.
                    double firstDatePos = nextDayPosition / 2 - thisWidth / 2;
                    if (firstDatePos < 0) firstDatePos = 0.05;

                    Contents.DrawRectangle(firstDatePos, -0.4, thisWidth, thisHeight, PaintOp.Stroke);
                    Contents.DrawText(normalFont, 8, firstDatePos + thisWidth / 2, -0.3 - thisLineHeight * marginBottom,
                        TextJustify.Center, dynamicBegin.ToString(dateFormat));

                    double remainingSpace = info.XAxisLength - nextDayPosition;
                    // The second label is centred in the part after midnight and pushed at least
                    // 0.2 clear of the first label. Because the right-edge clamp runs last, it
                    // wins over that spacing.
                    double secondDatePos = nextDayPosition + remainingSpace / 2 - thisWidth / 2;
                    double labelWidth = thisWidth + 0.2;

                    if (secondDatePos < firstDatePos + labelWidth)
                        secondDatePos = firstDatePos + labelWidth;

                    if (secondDatePos + thisWidth > info.XAxisLength)
                        secondDatePos = info.XAxisLength - thisWidth - 0.05;

                    Contents.DrawRectangle(secondDatePos, -0.4, thisWidth, thisHeight, PaintOp.Stroke);
                    Contents.DrawText(normalFont, 8, secondDatePos + thisWidth / 2, -0.3 - thisLineHeight * marginBottom,
                        TextJustify.Center, dynamicEnd.ToString(dateFormat));
                }
            }

            Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// Draw uses GetChartHeight and ShouldShowLegend to frame the chart and GetPositionOffset
        /// to place the origin, and it calls DrawDetailChartContent last, once the time range is
        /// set.
        /// </summary>
        protected abstract void DrawDetailChartContent();
        protected abstract double GetChartHeight();
        protected abstract double GetPositionOffset();
        protected abstract bool ShouldShowLegend();
    }
}
