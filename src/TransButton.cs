/*
 * Turns each left-button release into a toggle of IsOn and a ClickEvent that carries the new
 * state.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace WPFPriviRel
{
    /// <summary>
    /// 切换按钮：每次点击在两种状态间切换，并发出ClickEvent
    /// Type为1表示切换到开，为2表示切换回关
    /// </summary>
    public class TransButton : UserControl
    {
        public delegate void ClickEventHandler(object sender, ClickEventArgs e);

        /// <summary>
        /// Type is set once by the constructor, and the button only ever passes 1 or 2.
        /// </summary>
        public class ClickEventArgs : EventArgs
        {
            public int Type;

            public ClickEventArgs(int type)
            {
                Type = type;
            }
        }

        public event ClickEventHandler ClickEvent;

        /// <summary>
        /// 当前是否处于开的状态
        /// </summary>
        public bool IsOn = false;

        public TransButton()
        {
            Cursor = Cursors.Hand;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            // IsOn flips before the event fires, so handlers see the new state: Type is 1 when it
            // is now on and 2 when it is now off.
            IsOn = !IsOn;
            if (ClickEvent != null)
                ClickEvent(this, new ClickEventArgs(IsOn ? 1 : 2));
        }
    }
}
