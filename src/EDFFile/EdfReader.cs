/*
 * Parses a whole EDF or EDF+ file in its constructor. It reads every byte and takes the header
 * fields as trimmed ASCII text. Each 16-bit sample is turned into a physical value with its
 * signal's linear scale, and the annotation records are gathered into Tal items. Signal and Period
 * then look a signal up by its label, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace BelteTia.EDFFile
{
    /// <summary>An EDF+ annotation: onset and duration in seconds from the file start.</summary>
    internal class Tal
    {
        /// <summary>
        /// Onset and Duration come from the timing text at the head of the TAL; Duration is 0 when
        /// the TAL gives none.
        /// </summary>
        public double Onset, Duration;
        public string Text;
    }

    /// <summary>
    /// One EDF or EDF+ file: the header, the physical values of each signal, and the
    /// annotations of its "EDF Annotations" signal.
    /// </summary>
    internal class EdfReader
    {
        public string FilePath;
        public DateTime Start;
        public List<string> Labels = new List<string>();
        public double[][] Signals;
        public List<Tal> Annotations = new List<Tal>();
        /// <summary>
        /// Seconds per data record, from the header; Period divides it by a signal's samples per
        /// record.
        /// </summary>
        private readonly double recordSeconds;
        private readonly int[] samples;

        public EdfReader(string path)
        {
            FilePath = path;
            byte[] b = File.ReadAllBytes(path);
            Func<int, int, string> h = (off, len) => Encoding.ASCII.GetString(b, off, len).Trim();
            CultureInfo inv = CultureInfo.InvariantCulture;
            // The fixed header fields sit at set offsets. The per-signal fields follow from 256 as
            // blocks of ns entries each, so field f of signal i lies at 256 + ns × (width of the
            // earlier blocks) + i × width of f.
            int headerBytes = int.Parse(h(184, 8), inv);
            int ns = int.Parse(h(252, 4), inv);
            recordSeconds = double.Parse(h(244, 8), inv);
            string date = h(168, 8);
            // The header date is dd.mm.yy. Years 85..99 become 1985..1999 through the 2084 check,
            // while 00..84 become 2000..2084. An EDF+ "Startdate dd-MMM-yyyy" in the recording
            // field replaces the year when it parses.
            int year = 2000 + int.Parse(date.Substring(6, 2), inv);
            if (year > 2084) year -= 100;
            string[] recording = h(88, 80).Split(' ');
            DateTime plus;
            if (recording.Length > 1 && recording[0] == "Startdate"
                && DateTime.TryParseExact(recording[1], "dd-MMM-yyyy", inv, DateTimeStyles.None, out plus))
            {
                year = plus.Year;
            }
            // Example: date 01.02.23 and time 22.30.00 give 2023-02-01 22:30:00.
            Start = new DateTime(year, int.Parse(date.Substring(3, 2), inv), int.Parse(date.Substring(0, 2), inv))
                + TimeSpan.ParseExact(h(176, 8), "hh\\.mm\\.ss", inv);
            samples = new int[ns];
            double[] gain = new double[ns], offset = new double[ns];
            int recordBytes = 0;
            for (int i = 0; i < ns; i++)
            {
                Labels.Add(h(256 + i * 16, 16));
                double pMin = double.Parse(h(256 + ns * 104 + i * 8, 8), inv), pMax = double.Parse(h(256 + ns * 112 + i * 8, 8), inv);
                double dMin = double.Parse(h(256 + ns * 120 + i * 8, 8), inv), dMax = double.Parse(h(256 + ns * 128 + i * 8, 8), inv);
                // Linear map from digital to physical. With pMin 0, pMax 100, dMin 0 and dMax
                // 1000, the gain is 0.1 and the offset 0, so raw 250 becomes 25.
                gain[i] = (pMax - pMin) / (dMax - dMin);
                offset[i] = pMin - dMin * gain[i];
                samples[i] = int.Parse(h(256 + ns * 216 + i * 8, 8), inv);
                recordBytes += samples[i] * 2;
            }
            int records = int.Parse(h(236, 8), inv);
            // A count of -1 means the number of records is unknown. It is then the number of whole
            // records that fit after the header; a partial last record is dropped.
            if (records < 0 && recordBytes > 0)
            {
                records = (b.Length - headerBytes) / recordBytes;
            }
            Signals = new double[ns][];
            var text = new StringBuilder();
            // Each data record holds every signal's samples one after another. So pos is this
            // signal's start inside the first record, and record r lies r × recordBytes further
            // on. pos moves on by this signal's bytes before i is incremented.
            for (int i = 0, pos = headerBytes; i < ns; pos += samples[i++] * 2)
            {
                bool annotations = Labels[i] == "EDF Annotations";
                Signals[i] = new double[annotations ? 0 : records * samples[i]];
                for (int r = 0; r < records; r++)
                {
                    int at = pos + r * recordBytes;
                    if (annotations)
                    {
                        // Annotation records are kept as text, with a NUL after each record so
                        // that no TAL is read across two records.
                        text.Append(Encoding.UTF8.GetString(b, at, samples[i] * 2)).Append('\0');
                        continue;
                    }
                    for (int k = 0; k < samples[i]; k++, at += 2)
                    {
                        // Samples are little-endian two's-complement 16-bit values.
                        Signals[i][r * samples[i] + k] = (short)(b[at] | (b[at + 1] << 8)) * gain[i] + offset[i];
                    }
                }
            }
            foreach (string tal in text.ToString().Split('\0').Where(t => t.Length > 0))
            {
                // A TAL is an onset, optionally 0x15 and a duration, then 0x14 before each text.
                // Empty texts, such as the one after the last 0x14 or a record's time-keeping TAL,
                // are skipped. Every text of one TAL gets the same onset and duration.
                string[] parts = tal.Split('\x14');
                string[] times = parts[0].Split('\x15');
                for (int k = 1; k < parts.Length; k++)
                {
                    if (parts[k].Length > 0)
                    {
                        Annotations.Add(new Tal
                        {
                            Onset = double.Parse(times[0], inv),
                            Duration = times.Length > 1 && times[1].Length > 0 ? double.Parse(times[1], inv) : 0,
                            Text = parts[k],
                        });
                    }
                }
            }
        }

        /// <summary>The values of the signal with this label; empty when the file has none.</summary>
        public double[] Signal(string label)
        {
            // A label that matches none gives an empty array, as does the annotation signal, whose
            // Signals entry is empty.
            int i = Labels.FindIndex(l => l.Equals(label, StringComparison.OrdinalIgnoreCase));
            return i < 0 ? new double[0] : Signals[i];
        }

        /// <summary>Milliseconds between two samples of the signal.</summary>
        public double Period(string label)
        {
            // An unknown label falls back to signal 0. Example: 1-second records with 25 samples
            // give 40 ms, while no signals or 0 samples give 1000.
            int i = Math.Max(0, Labels.FindIndex(l => l.Equals(label, StringComparison.OrdinalIgnoreCase)));
            return samples.Length == 0 || samples[i] == 0 ? 1000 : recordSeconds * 1000 / samples[i];
        }
    }
}
