/*
 * Base page control that stores a communication object of any type and offers virtual language and
 * key hooks that do nothing until a subclass overrides them.
 */
using System;
using System.Windows.Forms;

namespace NewPassive
{
    /// <summary>
    /// 页面基类: 主窗体通过它设置通讯方式、切换语言和转发按键
    /// </summary>
    public class uclBasic : UserControl
    {
        /// <summary>
        /// Typed as object, so any kind of communication can be stored here without a cast.
        /// </summary>
        private object _communication;

        /// <summary>
        /// 通讯方式
        /// </summary>
        public virtual object Communication
        {
            get { return _communication; }
            // An override that does not call base leaves this field unset.
            set { _communication = value; }
        }

        /// <summary>
        /// 更改语言选项
        /// </summary>
        public virtual void ChangeLanguage()
        {
        }

        /// <summary>
        /// 主窗体转发的按键
        /// </summary>
        public virtual void SendKey(Object sender, KeyEventArgs e)
        {
        }
    }
}
