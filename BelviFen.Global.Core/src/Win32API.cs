using System;
using System.Runtime.InteropServices;
namespace BelviFen.Global.Core
{
    public class Win32API
    {
        //加载动画
        public const int AW_HOR_POSITIVE = 0x0001;  //自左而右
        public const int AW_HOR_NEGATIVE = 0x0002;  //自右而左
        public const int AW_VER_POSITIVE = 0x0004;  //自顶向下
        public const int AW_VER_NEGATIVE = 0x0008;  //自下而上 
        public const int AW_CENTER = 0x0010;        //若使用了AW_HIDE标志,则使窗口向内重叠;若未使用AW_HIDE标志,则使窗口向外扩展
        /// <summary>
        /// Without AW_HIDE the call shows the window; with it, the window is hidden.
        /// </summary>
        public const int AW_HIDE = 0x10000;         //隐藏窗口
        public const int AW_ACTIVATE = 0x20000;     //激活窗口   使用了AW_CENTER标志后,该标志将被忽略
        public const int AW_SLIDE = 0x40000;        //使用滑动类型
        public const int AW_BLEND = 0x80000;        //使用淡入淡出效果
        /// <summary>
        /// Flags combine with bitwise OR, e.g. AW_SLIDE | AW_HOR_POSITIVE = 0x40001. dwTime is in
        /// milliseconds. The call returns false when the animation fails.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "AnimateWindow", CharSet = CharSet.Auto)]
        public static extern bool AnimateWindow(
        IntPtr hwnd, // handle to window  
        int dwTime, // duration of animation  
        int dwFlags // animation type  
        );
    }
}
