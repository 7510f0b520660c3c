/*
 * When any control on a form receives focus, this checks whether the input method is open and in
 * full-width mode, and if so simulates the shape-toggle hotkey to switch it to half-width. SetIme
 * walks the control tree once, attaching the same Enter handler to each control present at that
 * moment, so controls added later are not covered. The handler gets the input context for the
 * focused window, tests it, and releases it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DailyNote
{
    /// <summary>
    /// 输入法控制：控件获得焦点时把全角输入法切换为半角
    /// </summary>
    public class ImeControl
    {
        /// <summary>
        /// Bit in the conversion flags marking full-width mode.
        /// </summary>
        private const int IME_CMODE_FULLSHAPE = 0x8;
        private const int IME_CHOTKEY_SHAPE_TOGGLE = 0x11;

        [DllImport("imm32.dll")]
        private static extern IntPtr ImmGetContext(IntPtr hWnd);
        [DllImport("imm32.dll")]
        private static extern bool ImmGetOpenStatus(IntPtr hIMC);
        [DllImport("imm32.dll")]
        private static extern bool ImmGetConversionStatus(IntPtr hIMC, ref int conversion, ref int sentence);
        [DllImport("imm32.dll")]
        private static extern bool ImmSimulateHotKey(IntPtr hWnd, int hotKey);
        [DllImport("imm32.dll")]
        private static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

        /// <summary>
        /// 窗体及其所有子控件获得焦点时检查输入法
        /// </summary>
        public static void SetIme(Form frm)
        {
            hookEnter(frm);
        }

        /// <summary>
        /// Recursion hooks controls nested inside containers at any depth.
        /// </summary>
        private static void hookEnter(Control ctl)
        {
            ctl.Enter += new EventHandler(ctl_Enter);
            foreach (Control child in ctl.Controls)
            {
                hookEnter(child);
            }
        }

        private static void ctl_Enter(object sender, EventArgs e)
        {
            IntPtr hWnd = ((Control)sender).Handle;
            IntPtr hIMC = ImmGetContext(hWnd);
            int conversion = 0, sentence = 0;
            // Toggles only when full-width; e.g. conversion 0x9 & 0x8 is nonzero, so it toggles,
            // while 0x1 is left alone.
            if (ImmGetOpenStatus(hIMC) && ImmGetConversionStatus(hIMC, ref conversion, ref sentence)
                && (conversion & IME_CMODE_FULLSHAPE) != 0)
            {
                ImmSimulateHotKey(hWnd, IME_CHOTKEY_SHAPE_TOGGLE);
            }
            // Releases the context on both paths.
            ImmReleaseContext(hWnd, hIMC);
        }
    }
}
