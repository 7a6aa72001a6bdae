/*
 * Draws a pressure-over-time panel into a PDF page using the time window and scaling supplied by
 * the base chart drawer. For each use-time period it builds a list of timed pressure samples,
 * either from the period's recorded CPAP or bilevel event slices or, when the period has no event
 * pair, from two samples taken from the device settings. It then maps the samples to chart
 * coordinates and strokes them as a polyline. DrawDetailChartContent sets up the layout and then
 * draws axes, data and time labels. DrawData translates to the chart origin and runs the CPAP and
 * bilevel passes, which share the Contents stream, chartInfo and the dynamicBegin/dynamicEnd
 * window. Stored pressures are in tenths and are divided by 10 before plotting, and drawing errors
 * become a red message in the middle of the chart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;
using PdfFileWriter;

namespace BelteTia.PDFData
{
    /// <summary>
    /// 压力滴定图表绘制器
    /// 使用PointD机器坐标系，Origin(0,0)为图表原点，Y轴向上为正方向
    /// </summary>
    public class PressureTitrationDrawer : DetailChartDrawerBase
    {
        /// <summary>
        /// Passes every argument to the base drawer unchanged; all chart state (chartInfo, date,
        /// detailGraphics, the period dictionary) lives there.
        /// </summary>
        public PressureTitrationDrawer(DetailGraphicsData detailGraphics, DateTime date, string title, string unit, ChartInfo chartInfo, Dictionary<NEsPair<DateTime>, double> periodDict = null)
            : base(detailGraphics, date, title, unit, chartInfo, periodDict)
        {
        }

        /// <summary>
        /// 绘制详细图表内容
        /// </summary>
        protected override void DrawDetailChartContent()
        {
            // The original origin is captured before the layout branch below, because the else
            // branch replaces chartInfo.Origin and the header position must be computed from the
            // unshifted value.
            double posX = chartInfo.Origin.X;
            double posY = chartInfo.Origin.Y;
            
            try
            {
                if (ShouldShowLegend())
                {
                    // The header is a 0.28-high strip placed 2.5 above the origin, starting 0.4 to
                    // its left and widened by the same 0.4, so it spans the full X axis plus the
                    // left margin.
                    DrawHeader(posX - 0.4, posY + 2.5, chartInfo.XAxisLength + 0.4, 0.28);
                }
                else
                {
                    // 为单位标注留出空间
                    chartInfo.Origin = new PdfFileWriter.PointD(posX, posY + 0.28);
                    // Both changes are written into chartInfo itself, so every later step that
                    // reads it sees them: an origin of (1, 2) becomes (1, 2.28), and the Y scale
                    // in DrawData grows by 0.25 as well. Running this method twice on the same
                    // chartInfo shifts it twice.
                    chartInfo.YAxisHeight += 0.25; // 延长Y轴高度以显示最大刻度值
                }
                
                // The axes, data and time labels all read chartInfo.Origin and YAxisHeight, so
                // they must run after the layout branch above has adjusted them.
                DrawYAxis(chartInfo, null);
                DrawDynamicDetailXAxis(chartInfo);
                DrawData(chartInfo);
                DrawDynamicTime(chartInfo,date);
            }
            catch (Exception ex)
            {
                // DrawErrorMessage centres the text on the chart area using chartInfo as it
                // stands, including any origin shift already made above.
                DrawErrorMessage("压力数据绘制错误");
            }
        }

        /// <summary>
        /// 从UseTimeData绘制压力曲线
        /// </summary>
        private void DrawPressureProfileFromUseTimeData()
        {
            // With no periods there is nothing to plot, and no error message is drawn either.
            if (detailGraphics.UsetimeDateList == null || detailGraphics.UsetimeDateList.Count == 0)
                return;

            try
            {
                // A period whose event pair exists but whose Begin and End are both null does not
                // count as data. A period without events is drawn from its settings: CPAP and
                // AUTO_CPAP in the CPAP pass, the other modes in the bilevel pass.
                bool hasAPCP = HasAPCPDataInUseTimeList() || detailGraphics.UsetimeDateList.Any(u => u != null && u.ApcpEvent == null && (u.Model == CureMode.CPAP || u.Model == CureMode.AUTO_CPAP));
                bool hasASCP = HasASCPDataInUseTimeList() || detailGraphics.UsetimeDateList.Any(u => u != null && u.AscpEvent == null && u.Model != CureMode.CPAP && u.Model != CureMode.AUTO_CPAP);

                if (!hasAPCP && !hasASCP)
                    return;

                // 从UseTimeData的ApcpEvent事件集合提取并绘制CPAP压力曲线
                if (hasAPCP)
                {
                    // The CPAP pass runs before the bilevel pass, so where curves overlap the
                    // bilevel lines are stroked on top.
                    DrawAPCPPressureFromUseTimeData();
                }
                
                // 从UseTimeData的AscpEvent事件集合提取并绘制双向压力曲线
                if (hasASCP)
                {
                    DrawASCPPressureFromUseTimeData();
                }
            }
            catch (Exception ex)
            {
                // Any error drawing the curves is shown as the red message; curves already drawn
                // stay on the page. DrawData has translated to the origin, which DrawErrorMessage
                // applies itself, so that translation is undone first.
                Contents.Translate(-chartInfo.Origin.X, -chartInfo.Origin.Y);
                // The red message is drawn over whatever curves were already stroked; DrawData's
                // RestoreGraphicsState afterwards returns the stream to its state before the
                // origin translation.
                DrawErrorMessage("压力数据绘制错误");
            }
        }

        /// <summary>
        /// 从UseTimeData提取并绘制CPAP压力曲线
        /// 从UseTimeData的ApcpEvent事件集合提取，绘制为蓝色曲线
        /// </summary>
        private void DrawAPCPPressureFromUseTimeData()
        {
            // 设置绘制样式：蓝色
            Contents.SetColorStroking(Color.Blue);
            // Colour and width are set once for the whole CPAP pass, because DrawPressurePoints
            // does not change the stroking state between periods.
            Contents.SetLineWidth(0.02);

            // 遍历UseTimeData列表，提取CPAP压力数据
            foreach (var usetimeData in detailGraphics.UsetimeDateList)
            {
                if (usetimeData == null)
                    continue;

                // 收集当前时间段的所有压力点
                List<PointF> pressureGraphics = new List<PointF>();
                // Each branch below either fills this list or skips the period with continue, so
                // it is always assigned before the plotting loop.
                List<ApcpAscpData> apcpDataList;

                // 优先从ApcpEvent事件集合中提取压力数据
                if (usetimeData.ApcpEvent == null)
                {
                    // ApcpEvent为null时，检查是否为纯CPAP模式
                    if (usetimeData.Model == CureMode.CPAP || CureMode.AUTO_CPAP == usetimeData.Model)
                    {
                        // 纯CPAP模式：使用配置中的压力值绘制整条线
                        apcpDataList = new List<ApcpAscpData>();
                        // Settings pressures are scaled by 10 into the same tenths units as
                        // recorded events. AUTO_CPAP uses its minimum pressure; CPAP overwrites it
                        // with its fixed pressure, so a CpapPressure of 8.5 becomes 85 and later
                        // plots at 8.5.
                        int pressureValue = (int)(usetimeData.Config.AcpapMinPressure * 10);
                        if(usetimeData.Model == CureMode.CPAP)
                        {
                            pressureValue = (int)(usetimeData.Config.CpapPressure * 10);
                        }
                        // Two samples with equal pressure at the period's start and end give a
                        // flat line across the whole period.
                        var beginData = new ApcpAscpData
                        {
                            BeginDate = usetimeData.BeginDate,
                            XiPressure = pressureValue,
                            HuPressure = pressureValue
                        };
                        var endData = new ApcpAscpData
                        {
                            BeginDate = usetimeData.EndDate,
                            XiPressure = pressureValue,
                            HuPressure = pressureValue
                        };
                        
                        apcpDataList.Add(beginData);
                        apcpDataList.Add(endData);
                    }
                    else
                        {
                        continue; // 其他模式跳过空数据
                    }
                }
                else if (usetimeData.ApcpEvent != null && 
                    (usetimeData.Model == CureMode.CPAP || CureMode.AUTO_CPAP == usetimeData.Model))
                {
                    // 从ApcpEvent事件集合中提取CPAP压力数据
                    apcpDataList = ExtractApcpAscpDataFromNEsPair(usetimeData.ApcpEvent);
                    // Entries whose BeginDate equals their EndDate are dropped before the end
                    // sample is added; the synthetic end sample below is created after this
                    // filter, so it is not removed by it.
                    apcpDataList = apcpDataList.Where(x => x.BeginDate != x.EndDate).ToList();

                    // This is the latest event by BeginDate. Its pressure is
                    // repeated at the period's EndDate so the last step reaches the end of the
                    // period instead of stopping at the final event.
                    var latest = apcpDataList.OrderBy(x => x.BeginDate).LastOrDefault();
                    // An event pair whose slices yield no entries leaves the list empty, and the
                    // period draws nothing.
                    if(latest != null)
                    {
                        var endData = new ApcpAscpData
                        {
                            BeginDate = usetimeData.EndDate,
                            XiPressure = latest.XiPressure,
                            HuPressure = latest.HuPressure
                        };
                        apcpDataList.Add(endData);
                    }
                }
                else
                {
                    continue; // 跳过非CPAP模式
                }

                // Only XiPressure is plotted in this pass; HuPressure is ignored, and samples with
                // zero or negative inspiratory pressure are skipped.
                foreach (var apcpData in apcpDataList)
                {
                    // A zero pressure is skipped rather than plotted, so a gap in the samples is
                    // bridged by the segment between its neighbours.
                    if (apcpData == null || apcpData.XiPressure <= 0)
                        continue;

                    try
                    {
                        // 筛选在动态范围内的数据点
                        if (apcpData.BeginDate < this.dynamicBegin || apcpData.BeginDate > this.dynamicEnd)
                            continue;

                        // 计算时间坐标（转换为小时数）
                        double hours = (apcpData.BeginDate - this.dynamicBegin).TotalHours;
                        // X is hours after dynamicBegin times Xgap: a sample 2.5 h into the window
                        // with Xgap 0.5 lands at 1.25. Samples outside the window are dropped, not
                        // clipped, so a period ending after dynamicEnd loses its end sample and
                        // its line stops at the last sample inside the window.
                        double pointXValue = hours * chartInfo.Xgap;

                        // 计算压力Y坐标（除以10转换为cmH2O单位）
                        double pressureValue = apcpData.XiPressure / 10.0;
                        // Y is proportional to YMaxValue: XiPressure 120 is 12.0, and with
                        // YMaxValue 20 and YAxisHeight 2 it plots at 1.2. Values above YMaxValue
                        // are skipped by the check below, not drawn at the top.
                        double pointYValue = (pressureValue / chartInfo.YMaxValue) * chartInfo.YAxisHeight;

                        // 确保点在有效范围内
                        if (pressureValue < 0 || pressureValue > chartInfo.YMaxValue)
                            continue;

                        // Points are relative to the chart origin, because DrawData has already
                        // translated the content stream there.
                        pressureGraphics.Add(new PointF((float)pointXValue, (float)pointYValue));
                    }
                    catch (Exception ex)
                    {
                        // 忽略单个数据点的错误
                    }
                }

                // 绘制当前时间段的CPAP压力曲线（绘制吸气压力XiPressure）
                DrawPressurePoints(pressureGraphics);
            }
        }

        /// <summary>
        /// 从UseTimeData提取并绘制双向压力曲线
        /// 从UseTimeData的AscpEvent事件集合提取，吸气压力(XiPressure)绘制为蓝色，呼气压力(HuPressure)绘制为绿色
        /// </summary>
        private void DrawASCPPressureFromUseTimeData()
        {
            // 遍历UseTimeData列表，提取双向压力数据
            foreach (var usetimeData in detailGraphics.UsetimeDateList)
            {
                // CPAP and AUTO_CPAP periods belong to the other pass; every remaining mode is
                // treated as bilevel here.
                if (usetimeData == null ||
                    usetimeData.Model == CureMode.CPAP ||
                    usetimeData.Model == CureMode.AUTO_CPAP)
                    continue;

                // 分别收集吸气压力和呼气压力的点
                List<PointF> xiPressureGraphics = new List<PointF>();
                List<PointF> huPressureGraphics = new List<PointF>();
                // As in the CPAP pass, every path below assigns this list; the settings branches
                // always add exactly two samples, one at BeginDate and one at EndDate.
                List<ApcpAscpData> apcpDataList;

                // 优先从AscpEvent事件集合中提取压力数据
                if (usetimeData.AscpEvent == null)
                {
                    // AscpEvent为null时，使用配置中的压力值
                    apcpDataList = new List<ApcpAscpData>();

                    // AUTO_S draws inspiratory pressure as the minimum plus 2: a minimum of 5
                    // gives 70 and 50 in tenths, plotted at 7.0 and 5.0.
                    if(usetimeData.Model == CureMode.AUTO_S)
                    {
                        var beginData = new ApcpAscpData
                        {
                            BeginDate = usetimeData.BeginDate,
                            XiPressure =(int)((usetimeData.Config.AutosMinPressure + 2)* 10),
                            HuPressure =(int)(usetimeData.Config.AutosMinPressure * 10)
                        };
                        var endData = new ApcpAscpData
                        {
                            BeginDate = usetimeData.EndDate,
                            XiPressure =(int)((usetimeData.Config.AutosMinPressure + 2) * 10),
                            HuPressure =(int)(usetimeData.Config.AutosMinPressure * 10)
                        };
                        apcpDataList.Add(beginData);
                        apcpDataList.Add(endData);
                    }
                    else if(usetimeData.Model == CureMode.ASV)
                    {
                        // The D8 values in the ASV and later D8 branches are not multiplied by 10
                        // here, yet they still go through the divide-by-10 when plotted. They are
                        // therefore used as if already stored in tenths. Inspiratory pressure is
                        // the minimum pressure support added to the expiratory pressure.
                        var beginData = new ApcpAscpData
                            {
                                BeginDate = usetimeData.BeginDate,
                                XiPressure = usetimeData.Config.D8.ASVMinPS + usetimeData.Config.D8.AVAPSExPressure,
                                HuPressure = usetimeData.Config.D8.AVAPSExPressure
                            };
                            var endData = new ApcpAscpData
                            {
                                BeginDate = usetimeData.EndDate,
                                XiPressure = usetimeData.Config.D8.ASVMinPS + usetimeData.Config.D8.AVAPSExPressure,
                                HuPressure = usetimeData.Config.D8.AVAPSExPressure
                            };
                            apcpDataList.Add(beginData);
                            apcpDataList.Add(endData);
                    }
                    else if(usetimeData.Model == CureMode.AutoASV)
                    {
                        // Same rule as ASV, but the expiratory base is the AutoASV minimum
                        // expiratory pressure.
                        var beginData = new ApcpAscpData
                            {
                                BeginDate = usetimeData.BeginDate,
                                XiPressure = usetimeData.Config.D8.ASVMinPS + usetimeData.Config.D8.AutoASVMinExPressure,
                                HuPressure = usetimeData.Config.D8.AutoASVMinExPressure
                            };
                            var endData = new ApcpAscpData
                            {
                                BeginDate = usetimeData.EndDate,
                                XiPressure =usetimeData.Config.D8.ASVMinPS + usetimeData.Config.D8.AutoASVMinExPressure,
                                HuPressure = usetimeData.Config.D8.AutoASVMinExPressure
                            };
                            apcpDataList.Add(beginData);
                            apcpDataList.Add(endData);
                    }
                    else if(usetimeData.Config != null && usetimeData.Config.D8 != null && usetimeData.Config.D8.AVAPSSwitch == 1)
                    {
                        // This is the only branch that checks Config and D8 for null before
                        // reading them; it applies to any remaining mode whose AVAPS switch equals
                        // 1.
                        var beginData = new ApcpAscpData
                        {
                            BeginDate = usetimeData.BeginDate,
                            XiPressure = usetimeData.Config.D8.AVAPSMinInPressure,
                            HuPressure = usetimeData.Config.D8.AVAPSExPressure
                        };
                        var endData = new ApcpAscpData
                        {
                            BeginDate = usetimeData.EndDate,
                            XiPressure = usetimeData.Config.D8.AVAPSMinInPressure,
                            HuPressure = usetimeData.Config.D8.AVAPSExPressure
                        };
                        apcpDataList.Add(beginData);
                        apcpDataList.Add(endData);
                    }
                    else
                        {
                            // BPAP pressures are the default. Modes T and ST replace them from the
                            // first model check that matches, tried in the order 6AddST, 7, 8, 5.
                            // If none matches, or the mode is neither T nor ST, the BPAP values
                            // stay.
                            int xiPressure = (int)(usetimeData.Config.BpapInPressure * 10);
                            int huPressure = (int)(usetimeData.Config.BpapExPressure * 10);
                            if(usetimeData.Model == CureMode.T)
                            {
                                if(ConfigDataBase.IsModel6AddST())
                                {
                                    xiPressure = (int)(usetimeData.Config.D6ST.TInPressure * 10);
                                    huPressure = (int)(usetimeData.Config.D6ST.TExPressue * 10);
                                }
                                else if(ConfigDataBase.IsModel7())
                                {
                                    xiPressure = (int)(usetimeData.Config.D7.TInPressure * 10);
                                    huPressure = (int)(usetimeData.Config.D7.TExPressue * 10);
                                }
                                else if(ConfigDataBase.IsModel8())
                                {
                                    xiPressure = (int)(usetimeData.Config.D8.TInPressure * 10);
                                    huPressure = (int)(usetimeData.Config.D8.TExPressue * 10);
                                }
                                else if(ConfigDataBase.IsModel5())
                                {
                                    xiPressure = (int)(usetimeData.Config.D5.TInPressure * 10);
                                    huPressure = (int)(usetimeData.Config.D5.TExPressue * 10);
                                }
                            }
                            else if(usetimeData.Model == CureMode.ST)
                            {
                                if(ConfigDataBase.IsModel6AddST())
                                {
                                    xiPressure = (int)(usetimeData.Config.D6ST.STInPressure * 10);
                                    huPressure = (int)(usetimeData.Config.D6ST.STExPressue * 10);
                                }
                                else if(ConfigDataBase.IsModel7())
                                {
                                    xiPressure = (int)(usetimeData.Config.D7.STInPressure * 10);
                                    huPressure = (int)(usetimeData.Config.D7.STExPressue * 10);
                                }
                                else if(ConfigDataBase.IsModel8())
                                {
                                    xiPressure = (int)(usetimeData.Config.D8.STInPressure * 10);
                                    huPressure = (int)(usetimeData.Config.D8.STExPressue * 10);
                                }
                                else if(ConfigDataBase.IsModel5())
                                {
                                    xiPressure = (int)(usetimeData.Config.D5.STInPressure * 10);
                                    huPressure = (int)(usetimeData.Config.D5.STExPressue * 10);
                                }
                            }
                            // The two samples built here carry the same pressures, giving flat
                            // inspiratory and expiratory lines over the period.
                            var beginData = new ApcpAscpData
                            {
                                BeginDate = usetimeData.BeginDate,
                                XiPressure = xiPressure,
                                HuPressure = huPressure
                            };
                            var endData = new ApcpAscpData
                            {
                                BeginDate = usetimeData.EndDate,
                                XiPressure = xiPressure,
                                HuPressure = huPressure
                            };
                            apcpDataList.Add(beginData);
                            apcpDataList.Add(endData);
                        }
                }
                else
                {
                    // 从AscpEvent事件集合中提取Ascp双向压力数据
                    apcpDataList = ExtractApcpAscpDataFromNEsPair(usetimeData.AscpEvent);

                    // Unlike the CPAP pass, zero-length entries are kept here; the last entry by
                    // BeginDate is repeated at the period end so both lines reach it.
                    var latest = apcpDataList.OrderBy(x => x.BeginDate).LastOrDefault();
                    if(latest != null)
                    {
                        var endData = new ApcpAscpData
                        {
                            BeginDate = usetimeData.EndDate,
                            XiPressure = latest.XiPressure,
                            HuPressure = latest.HuPressure
                        };
                        apcpDataList.Add(endData);
                    }
                }

                // 为每个ApcpAscpData数据点计算坐标
                foreach (var apcpData in apcpDataList)
                {
                    // Inspiratory and expiratory values share one X but are filtered
                    // independently, so one sample can add a point to one line and not the other.
                    if (apcpData == null)
                        continue;

                    try
                    {
                        // 筛选在动态范围内的数据点
                        if (apcpData.BeginDate < this.dynamicBegin || apcpData.BeginDate > this.dynamicEnd)
                            continue;

                        // 计算时间坐标（转换为小时数）
                        double hours = (apcpData.BeginDate - this.dynamicBegin).TotalHours;
                        double pointXValue = hours * chartInfo.Xgap;

                        // 处理吸气压力 (XiPressure)
                        if (apcpData.XiPressure > 0)
                        {
                            // The >= 0 test is applied after XiPressure > 0 has already been
                            // checked; the effective range is above zero up to YMaxValue.
                            double xiPressureValue = apcpData.XiPressure / 10.0;
                            double xiPointYValue = (xiPressureValue / chartInfo.YMaxValue) * chartInfo.YAxisHeight;

                            // 确保点在有效范围内
                            if (xiPressureValue >= 0 && xiPressureValue <= chartInfo.YMaxValue)
                            {
                                xiPressureGraphics.Add(new PointF((float)pointXValue, (float)xiPointYValue));
                            }
                        }

                        // 处理呼气压力 (HuPressure)
                        if (apcpData.HuPressure > 0)
                        {
                            // Same scaling as the inspiratory value: HuPressure 50 with YMaxValue
                            // 20 and height 2 plots at 0.5.
                            double huPressureValue = apcpData.HuPressure / 10.0;
                            double huPointYValue = (huPressureValue / chartInfo.YMaxValue) * chartInfo.YAxisHeight;

                            // 确保点在有效范围内
                            if (huPressureValue >= 0 && huPressureValue <= chartInfo.YMaxValue)
                            {
                                huPressureGraphics.Add(new PointF((float)pointXValue, (float)huPointYValue));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // 忽略单个数据点的错误
                    }
                }

                // 绘制当前时间段的压力曲线
                if (xiPressureGraphics.Count > 0)
                {
                    // 绘制吸气压力曲线（蓝色）
                    Contents.SetColorStroking(Color.Blue);
                    Contents.SetLineWidth(0.02);
                    DrawPressurePoints(xiPressureGraphics);
                }

                // A count of 1 passes this check, but DrawPressurePoints needs at least two
                // points, so a single sample still draws nothing.
                if (huPressureGraphics.Count > 0)
                {
                    // 绘制呼气压力曲线（绿色）
                    Contents.SetColorStroking(Color.Green);
                    Contents.SetLineWidth(0.02);
                    DrawPressurePoints(huPressureGraphics);
                }
            }
        }

        /// <summary>
        /// 从NEsPair事件对中提取ApcpAscpData数据
        /// </summary>
        private List<ApcpAscpData> ExtractApcpAscpDataFromNEsPair(NEsPair<IndexCountStruct<ApcpAscpData>> eventPair)
        {
            // Callers never receive null from here; a null pair or a failure yields an empty or
            // partly filled list.
            List<ApcpAscpData> result = new List<ApcpAscpData>();
            if (eventPair == null)
                return result;

            try
            {
                // 从Begin部分提取数据
                if (eventPair.Begin != null && eventPair.Begin.Source != null)
                {
                    // Each side of the pair is a window of Count items starting at Index within
                    // its Source list. The Begin window comes first, followed by the End window,
                    // unsorted; the order is fixed later when points are sorted by X.
                    var beginData = eventPair.Begin.Source.Skip(eventPair.Begin.Index).Take(eventPair.Begin.Count);
                    result.AddRange(beginData);
                }

                // 从End部分提取数据
                if (eventPair.End != null && eventPair.End.Source != null)
                {
                    // If this slice throws, the items already added from the Begin slice are kept
                    // in the result.
                    var endData = eventPair.End.Source.Skip(eventPair.End.Index).Take(eventPair.End.Count);
                    result.AddRange(endData);
                }
            }
            catch (Exception ex)
            {
                // 忽略提取错误
            }

            return result;
        }

        /// <summary>
        /// 绘制压力点（按X坐标排序后绘制连续曲线）
        /// </summary>
        private void DrawPressurePoints(List<PointF> points)
        {
            // Fewer than two points cannot form a segment, so nothing is drawn.
            if (points == null || points.Count < 2)
                return;

            // 按X坐标排序以绘制连续曲线
            points.Sort((p1, p2) => p1.X.CompareTo(p2.X));

            // 绘制连续的线段
            for (int i = 0; i < points.Count - 1; i++)
            {
                // Consecutive points are joined by straight segments, so a pressure change between
                // two samples appears as a slope. The sort above reorders the caller's list in
                // place.
                Contents.DrawLine(
                    points[i].X, points[i].Y,
                    points[i + 1].X, points[i + 1].Y
                );
            }
        }

        /// <summary>
        /// 检查UseTimeData是否包含CPAP数据
        /// CPAP数据来自ApcpEvent（APCP事件）
        /// </summary>
        private bool HasAPCPDataInUseTimeList()
        {
            // Reports data only when a non-null period has an event pair with a Begin or End
            // slice. This ignores the settings-only periods that
            // DrawPressureProfileFromUseTimeData counts separately.
            if (detailGraphics.UsetimeDateList == null)
                return false;

            foreach (var usetimeData in detailGraphics.UsetimeDateList)
            {
                // 检查是否有APCP事件且包含数据
                if (usetimeData != null &&
                    usetimeData.ApcpEvent != null &&
                    (usetimeData.ApcpEvent.Begin != null || usetimeData.ApcpEvent.End != null))
                {
                    // Returns on the first match; the order of the list does not affect the
                    // result.
                    return true;
                }
            }


            return false;
        }

        /// <summary>
        /// 检查UseTimeData是否包含双向压力数据
        /// 双向压力数据来自AscpEvent（ASCP事件）
        /// </summary>
        private bool HasASCPDataInUseTimeList()
        {
            // Same test as HasAPCPDataInUseTimeList, applied to the bilevel event pair.
            if (detailGraphics.UsetimeDateList == null)
                return false;

            foreach (var usetimeData in detailGraphics.UsetimeDateList)
            {
                // 检查是否有ASCP事件且包含数据
                if (usetimeData != null &&
                    usetimeData.AscpEvent != null &&
                    (usetimeData.AscpEvent.Begin != null || usetimeData.AscpEvent.End != null))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 绘制压力曲线图例
        /// </summary>
        private void DrawPressureProfileLegend(bool hasAPCP, bool hasASCP)
        {
            // 图例在Y轴的上方
            double posY = chartInfo.YAxisHeight + 0.2;
            // rectWidth comes from the base class and sets the legend's left edge; the Y position
            // sits 0.2 above the top of the Y axis.
            double posX = rectWidth; // 从图表左边缘开始
            double lineLength = 0.15; // 图例线的长度
            double textOffset = 0.05; // 文本相对于线的偏移
            
            // 获取资源管理器和文化信息，用于多语言支持
            var resourceManager = MainForm.resourceManager;
            var cultureInfo = MainForm.cultureInfo;

            if (hasAPCP)
            {
                // 绘制CPAP压力图例（蓝色）
                Contents.SetColorStroking(Color.Blue);
                Contents.SetLineWidth(0.02);
                Contents.DrawLine(posX, posY, posX + lineLength, posY);
                Contents.SetColorNonStroking(Color.Black);
                // 图例文本向上微调以对齐线条
                string cpapText = resourceManager.GetString("pressure_profile_apcp", cultureInfo) ?? "CPAP压力";
                Contents.DrawText(normalFont, 8.0, posX + lineLength + textOffset, posY - 0.02, TextJustify.Left, cpapText);
                // Each entry moves the next one 1.2 to the right. With both flags set the entries
                // sit at rectWidth, rectWidth + 1.2 and rectWidth + 2.4, and a missing resource
                // string falls back to the built-in text.
                posX += 1.2;
            }

            if (hasASCP)
            {
                // 绘制吸气压力图例（蓝色）
                Contents.SetColorStroking(Color.Blue);
                Contents.SetLineWidth(0.02);
                Contents.DrawLine(posX, posY, posX + lineLength, posY);
                Contents.SetColorNonStroking(Color.Black);
                string inspText = resourceManager.GetString("pressure_profile_inspiratory", cultureInfo) ?? "吸气压力";
                Contents.DrawText(normalFont, 8.0, posX + lineLength + textOffset, posY - 0.02, TextJustify.Left, inspText);
                posX += 1.2;

                // 绘制呼气压力图例（绿色）
                Contents.SetColorStroking(Color.Green);
                Contents.SetLineWidth(0.02);
                Contents.DrawLine(posX, posY, posX + lineLength, posY);
                Contents.SetColorNonStroking(Color.Black);
                string expText = resourceManager.GetString("pressure_profile_expiratory", cultureInfo) ?? "呼气压力";
                Contents.DrawText(normalFont, 8.0, posX + lineLength + textOffset, posY - 0.02, TextJustify.Left, expText);
            }
        }

        /// <summary>
        /// 绘制错误信息
        /// </summary>
        private void DrawErrorMessage(string errorMsg)
        {
            // Saving and restoring around the translation lets this be called both inside and
            // outside an origin translation, as long as the caller has undone its own translation
            // first.
            Contents.SaveGraphicsState();
            Contents.Translate(chartInfo.Origin);

            Contents.SetColorNonStroking(Color.Red);
            Contents.DrawText(normalFont, 8.0,
                chartInfo.XAxisLength / 2,
                chartInfo.YAxisHeight / 2,
                TextJustify.Center,
                errorMsg);

            Contents.RestoreGraphicsState();
        }

        #region 重写基类方法

        protected override double GetChartHeight()
        {
            // Fixed panel height returned to the base class in place of its own value.
            return 3.15;
        }

        protected override double GetPositionOffset()
        {
            return 2.9;
        }

        protected override bool ShouldShowLegend()
        {
            // Returning false sends DrawDetailChartContent down the branch that shifts the origin
            // and lengthens the Y axis, and keeps the legend out of DrawHeader.
            return false;
        }
        
        protected override void DrawHeader(double posX, double posY, double width, double height)
         {
             // The header is drawn in its own translated coordinate space, so the rectangle starts
             // at (0, 0) and the save/restore keeps the translation from reaching the axes.
             Contents.SaveGraphicsState();
             Contents.Translate(posX, posY);
             
             // 绘制表头框体
             Contents.SetLineWidth(0.005);
             Contents.SetColorStroking(Color.LightGray);
             Contents.DrawRectangle(0, 0, width, height, PaintOp.Stroke);
             
             // 分析使用时间数据中是否包含压力事件
             bool hasAPCP = detailGraphics.UsetimeDateList != null && detailGraphics.UsetimeDateList.Any(u => u.ApcpEvent != null && (u.ApcpEvent.Begin != null || u.ApcpEvent.End != null));
             // These flags use only the recorded event pairs, not the settings-only periods.
             bool hasASCP = detailGraphics.UsetimeDateList != null && detailGraphics.UsetimeDateList.Any(u => u.AscpEvent != null && (u.AscpEvent.Begin != null || u.AscpEvent.End != null));

             // 绘制压力曲线图例
             if (ShouldShowLegend())
             {
                 DrawPressureProfileLegend(hasAPCP, hasASCP);
             }
             
             Contents.RestoreGraphicsState();
         }

        /// <summary>
        /// 绘制数据内容
        /// </summary>
        protected override void DrawData(ChartInfo info)
        {
            // Everything drawn in the passes is relative to the chart origin from here until the
            // restore below.
            Contents.SaveGraphicsState();
            Contents.Translate(info.Origin);

            // 绘制压力曲线
            DrawPressureProfileFromUseTimeData();

            // Restoring here also cancels any colour, width or transform changes left by the
            // passes or their error path.
            Contents.RestoreGraphicsState();
        }
        #endregion
    }
}
