using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTia.DrawItem.DrawingItems;
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;
using BelteTia.SysConfig;

namespace BelteTia.DrawItem
{
    /// <summary>
    /// The charts of the main window: a date strip and the summary rows over MainForm.SelectedDate
    /// (one bar per day), then the night picker and the detail rows of one night (noon to noon) with
    /// a time strip. A click on a day shows its night; the wheel zooms a summary row or narrows and
    /// widens the night's window around the cursor; a drag scrolls a zoomed row or moves the window;
    /// a double click on a row's title picks its colour.
    /// </summary>
    public class ChartsView : UserControl
    {
        const int AxisLeft = 200, DayLeft = 210, SummaryTop = 30, SummaryRow = 200, DetailRow = 150;
        const int NightTop = SummaryTop + 6 * SummaryRow, DetailTop = NightTop + 40;

        readonly DrawItemBase[] Summary = { new AHIAIDrewing(), new CSADrawing(), new CSRDrawing(), new LeakDrawing(), new MailuBar(), new BreathRateDrawing() };
        readonly DrawingBase[] Details = { new FlowDrawing(), new EventDrawing(), new FztqDrawing(), new FlmIndexDrawing() };
        readonly DateTimePicker nightPicker = new DateTimePicker { Format = DateTimePickerFormat.Short, Left = AxisLeft, Top = NightTop + 8, Width = 120 };
        readonly ToolTip tip = new ToolTip();
        EdfFiles files;
        DateTime first, last;
        Point dragFrom;
        bool dragged;
        string tipText;
        // The shown night's date at midnight.
        DateTime night;

        public ChartsView()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
            Height = DetailTop + 4 * DetailRow + 20;
            nightPicker.ValueChanged += (s, e) => ShowNight(nightPicker.Value.Date);
            Controls.Add(nightPicker);
        }

        /// <summary>
        /// Feeds the summary rows over MainForm.SelectedDate and shows the night of the last day.
        /// </summary>
        public void SetData(SummaryGraphicsData data, EdfFiles edfFiles)
        {
            files = edfFiles;
            first = MainForm.SelectedDate.Begin.Date;
            last = MainForm.SelectedDate.End.Date;
            var series = new[] { data.CsaForDrawing, data.CsrForDrawing, data.LeakForDrawing, data.MailuForDrawing, data.BreathRateForDrawing };
            Summary[0].SetData(data.UseTimeForDrawing, data.AhiForDrawing, data.CsaForDrawing);
            for (int i = 1; i < Summary.Length; i++)
                Summary[i].SetData(data.UseTimeForDrawing, series[i - 1]);
            LayoutDays();
            night = DateTime.MinValue;
            ShowNight(last);
        }

        /// <summary>
        /// Days get the width that fits the period, 4 to 32 px; each month's Left is the X its day 1
        /// would have.
        /// </summary>
        void LayoutDays()
        {
            int w = Math.Max(4, Math.Min(32, (PlotRight - DayLeft) / ((last - first).Days + 1)));
            var months = Enumerable.Range(0, (last.Year - first.Year) * 12 + last.Month - first.Month + 1).Select(m => new DateTime(first.Year, first.Month, 1).AddMonths(m))
                .Select(m => new YearMonthDay { Year = m.Year, Month = m.Month, DayCount = DateTime.DaysInMonth(m.Year, m.Month), Left = DayLeft + (m - first).Days * w, Right = DayLeft + (m.AddMonths(1) - first).Days * w }).ToList();
            foreach (var item in Summary)
            {
                item.OneDateWidth = w;
                item.startShowDate = first;
                item.endShowDate = last;
                item.ShowYMDList = months;
            }
        }

        /// <summary>
        /// Loads one night from the card and shows all of it, noon to noon.
        /// </summary>
        void ShowNight(DateTime day)
        {
            if (files == null || day == night)
                return;
            night = day;
            nightPicker.Value = day;
            var dg = new DetailGraphicsData();
            dg.GetDetailsByDay(day, files);
            Details[0].SetData(dg.FlowDictionaryPub, dg.FlowPeriod, day);
            Details[0].SetData(SummaryGraphicsData.Samples(dg.UsetimeDateList, u => u.CsrEvent).ToList(), day, (int)SleepEventType.Csr);
            Details[1].SetData(dg.AiDateList, day, (int)SleepEventType.Ai);
            Details[1].SetData(dg.HiDateList, day, (int)SleepEventType.Hi);
            Details[1].SetData(dg.CsaDateList, day, (int)SleepEventType.Csa);
            Details[1].SetData(dg.ChyDateList, day, (int)SleepEventType.Chi);
            Details[2].SetData(dg.FztqDictionaryPub, dg.ChaoqiPeriod, day);
            Details[3].SetData(dg.FlmIndexDictionaryPub, dg.FlmIndexPeriod, day);
            SetWindow(day.AddHours(12), day.AddHours(36));
        }

        /// <summary>
        /// Keeps the window 10 s to 24 h long and inside the night, then hands it to every row.
        /// </summary>
        void SetWindow(DateTime b, DateTime e)
        {
            DateTime nb = night.AddHours(12), ne = night.AddHours(36);
            var span = TimeSpan.FromTicks(Math.Max(TimeSpan.TicksPerSecond * 10, Math.Min((e - b).Ticks, (ne - nb).Ticks)));
            b = b < nb ? nb : b + span > ne ? ne - span : b;
            foreach (var item in Details)
                item.SetTime(b, b + span);
            Invalidate();
        }

        /// <summary>
        /// The right end of the plots, leaving room for a scroll bar that Mono lays over the control.
        /// </summary>
        int PlotRight => Width - 30;

        DrawItemBase SummaryAt(int y) => y >= SummaryTop && y < NightTop ? Summary[(y - SummaryTop) / SummaryRow] : null;

        DrawingBase DetailAt(int y) => y >= DetailTop && y < DetailTop + 4 * DetailRow ? Details[(y - DetailTop) / DetailRow] : null;

        DateTime? DayAt(int x)
        {
            var day = first.AddDays(Math.Floor((x - DayLeft) / (double)Summary[0].OneDateWidth));
            return x >= DayLeft && day <= last ? day : (DateTime?)null;
        }

        /// <summary>
        /// The time at x, in whole milliseconds: GetValue finds its samples with AddMilliseconds,
        /// which rounds to them.
        /// </summary>
        DateTime TimeAt(int x)
        {
            long t = Details[0].BeginTime.Ticks + (long)((Details[0].EndTime - Details[0].BeginTime).Ticks * (double)(x - AxisLeft) / (PlotRight - AxisLeft));
            return new DateTime(t - t % TimeSpan.TicksPerMillisecond);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (files != null)
                LayoutDays();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (files == null)
                return;
            var g = e.Graphics;
            using var grey = new SolidBrush(Color.FromArgb(0x99, 0x99, 0x99));
            int w = Summary[0].OneDateWidth, step = (20 + w - 1) / w;
            for (var day = first; day <= last; day = day.AddDays(1))
            {
                float x = DayLeft + (day - first).Days * w;
                if (day == night)
                    g.FillRectangle(Brushes.LightYellow, x, SummaryTop, w, NightTop - SummaryTop);
                if (day == first || day.Day == 1)
                    g.DrawString(day.ToString("yyyy-MM"), Font, Brushes.Black, x, 0);
                if ((day - first).Days % step == 0)
                    g.DrawString(day.Day.ToString(), Font, grey, x, 14);
            }
            for (int i = 0; i < Summary.Length; i++)
                Summary[i].Drawing(g, SummaryTop + i * SummaryRow, PlotRight);
            for (int i = 0; i < Details.Length; i++)
                Details[i].Drawing(g, DetailTop + i * DetailRow, PlotRight);
            var span = Details[0].EndTime - Details[0].BeginTime;
            g.DrawString(Details[0].BeginTime.ToString("g") + " - " + Details[0].EndTime.ToString("g"), Font, Brushes.Black, AxisLeft + 130, NightTop + 12);
            for (int k = 0; k <= 5; k++)
            {
                var t = Details[0].BeginTime.AddTicks(span.Ticks * k / 5);
                string s = t.ToString(span.TotalMinutes <= 30 ? "HH:mm:ss" : "HH:mm");
                g.DrawString(s, Font, grey, Details[0].GetXPosition(t) - (k == 5 ? g.MeasureString(s, Font).Width : 0), DetailTop + 4 * DetailRow + 2);
            }
        }

        /// <summary>The wheel goes to the focused control, so the charts take the focus as soon as the pointer is over them.</summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Focus();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            dragFrom = e.Location;
            dragged = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (files == null)
                return;
            if (e.Button == MouseButtons.Left && e.Location != dragFrom)
            {
                dragged = true;
                if (SummaryAt(dragFrom.Y) is DrawItemBase row)
                    row.AdjustScalePosOffset(e.Y - dragFrom.Y);
                else if (DetailAt(dragFrom.Y) != null)
                    SetWindow(TimeAt(AxisLeft + dragFrom.X - e.X), TimeAt(PlotRight + dragFrom.X - e.X));
                dragFrom = e.Location;
                Invalidate();
                return;
            }
            string text = null;
            if (SummaryAt(e.Y) is DrawItemBase item && DayAt(e.X) is DateTime day && item.GetCurContext(day) != "")
                text = day.ToString("d") + "\r\n" + item.GetCurContext(day);
            else if (DetailAt(e.Y) is DrawingBase detail && e.X > AxisLeft && detail.GetValue(TimeAt(e.X)) is string value)
                text = TimeAt(e.X).ToString("HH:mm:ss") + "\r\n" + value;
            if (text != tipText)
            {
                tipText = text;
                if (text == null)
                    tip.Hide(this);
                else
                    tip.Show(text, this, e.X + 12, e.Y + 12);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (files != null && !dragged && e.Button == MouseButtons.Left && SummaryAt(e.Y) != null && DayAt(e.X) is DateTime day)
                ShowNight(day);
        }

        /// <summary>
        /// The wheel over a row's plot is used here and goes no further: Mono hands WM_MOUSEWHEEL on
        /// to the parent, and panel_Data would scroll too. Elsewhere it scrolls panel_Data.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x020A && Wheel(PointToClient(MousePosition), (short)((long)m.WParam >> 16)))
                return;
            base.WndProc(ref m);
        }

        bool Wheel(Point p, int delta)
        {
            if (p.X <= AxisLeft || files == null)
                return false;
            if (SummaryAt(p.Y) is DrawItemBase row)
            {
                // Zooming starts from the unscrolled axis, as AdjustScaleFactor is ignored while scrolled.
                row.AdjustScalePosOffset(float.MinValue);
                row.AdjustScaleFactor(delta > 0 ? 0.25f : -0.2f);
            }
            else if (DetailAt(p.Y) != null)
            {
                DateTime t = TimeAt(p.X), b = Details[0].BeginTime, e = Details[0].EndTime;
                double f = delta > 0 ? 0.5 : 2;
                SetWindow(t.AddTicks((long)((b - t).Ticks * f)), t.AddTicks((long)((e - t).Ticks * f)));
            }
            else
                return false;
            Invalidate();
            return true;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            object row = (object)SummaryAt(e.Y) ?? DetailAt(e.Y);
            if (row == null || e.X > AxisLeft)
                return;
            using (var dialog = new ColorDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                (row as DrawItemBase)?.SetColor(dialog.Color);
                (row as DrawingBase)?.SetColor(dialog.Color);
                SystemSettings.WriteSystemInfoSetting();
                Invalidate();
            }
        }
    }
}
