using System.ComponentModel;
using System.Drawing;

namespace BelteTia
{
    /// <summary>
    /// Therapy modes; the Description text is the display name and may differ from the member name,
    /// for example AUTO_CPAP shows as "APAP".
    /// </summary>
    public enum CureMode
    {
        [Description("CPAP")]
        CPAP = 0,
        [Description("APAP")]
        AUTO_CPAP = 1,
        [Description("BPAP-S")]
        S = 2,
        [Description("AutoBPAP-S")]
        AUTO_S = 3,
        [Description("BPAP-T")]
        T = 4,
        [Description("BPAP-ST")]
        ST = 5,
        [Description("ASV")]
        ASV = 6,
        [Description("AutoASV")]
        AutoASV = 7,
        /// <summary>
        /// Unknown is 8, the value after the last defined mode.
        /// </summary>
        [Description("Unknown")]
        Unknown = 8,
    }

    public enum CursorsType
    {
        Cursors_SizeWE = 0,
        Cursors_SizeNS = 1,
        Cursors_SizeNWSE = 2,
        Cursors_Default = 3,
    }

    /// <summary>
    /// Respiratory event kinds; None is 0, so a zero-initialised value means no event.
    /// </summary>
    internal enum EventEnum
    {
        None = 0,
        Ai = 1,
        Hi = 2,
        Csa = 3,
        Csr = 4,
        Fl = 5,
        Pb = 6,
        Apcp = 7,
        Ascp = 8,
        Snore = 9,
        Leak = 10,
        Chy = 11,
    }

    /// <summary>
    /// The event kind a host passes as the type of a detail chart's SetData: EventDrawing takes Ai,
    /// Hi, Csa and Chi, FlowDrawing takes Csr (3) for its CSR shading; 0 is none of them.
    /// </summary>
    public enum SleepEventType
    {
        Ai = 1,
        Hi = 2,
        Csr = 3,
        Csa = 4,
        Chi = 5,
    }

    internal interface IDrawing
    {
        /// <summary>
        /// Draws into g at the given top, the given width wide.
        /// </summary>
        void Drawing(Graphics g, int top, int width);
        void DrawYAxis();
        void DrawWave();
        void DrawDottedLines();
    }

    /// <summary>
    /// A begin/end pair of any type, such as a time or index range.
    /// </summary>
    internal interface IPair<T>
    {
        T Begin { get; set; }
        T End { get; set; }
    }

    public enum MainFormState
    {
        init_state = 0,
        import_state = 1,
        data_state = 2,
    }

    /// <summary>
    /// Values are powers of two, so one value can hold several features combined with bitwise OR,
    /// for example WiFi | Bluetooth = 5.
    /// </summary>
    public enum NetworkFeatures
    {
        None = 0,
        WiFi = 1,
        GSM = 2,
        Bluetooth = 4,
        USB = 8,
    }

    /// <summary>
    /// Progress callback raised while reading records, giving the step and its progress.
    /// </summary>
    public delegate void ReadingCallbackHandler(int step, int proc);

    public enum TypeY
    {
        standerd = 0,
        scale = 1,
        scaleMove = 2,
    }
}
