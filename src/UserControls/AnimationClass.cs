/*
 * Exposes the Win32 AnimateWindow call from user32 together with its flag constants. Callers can
 * then show or hide a window with a slide, blend or center-expanding animation.
 */
using System;
using System.Runtime.InteropServices;

namespace BelteTia.UserControls
{
    public class AnimationClass
    {
        //滑入合并
        public const int AW_SLIDE = 0x00040000;
        //动画出现的时候，使用激活窗口的标志
        public const int AW_ACTIVATE = 0x00020000;
        //有渐变的动画效果的标志，在WindowsXP下播放动画效果
        public const int AW_BLEND = 0x00080000;
        //隐藏窗口
        public const int AW_HIDE = 0x00010000;
        //动画出现时，从中间展开效果
        public const int AW_CENTER = 0x00000010;
        //水平的从左到右打开的效果
        public const int AW_HOR_POSITIVE = 0x00000001;
        //垂直的从上到下打开的效果
        public const int AW_VER_POSITIVE = 0x00000004;
        //水平的从右到左打开的效果
        public const int AW_HOR_NEGATIVE = 0x00000002;
        //垂直的从下到上打开的效果
        public const int AW_VER_NEGATIVE = 0x00000008;

        /// <summary>
        /// Flags are OR-ed together, e.g. AW_SLIDE | AW_HOR_POSITIVE slides in left to right, and
        /// adding AW_HIDE hides instead of showing; dwTime is the duration in milliseconds.
        /// </summary>
        [DllImport("user32")]
        public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);
    }
}
