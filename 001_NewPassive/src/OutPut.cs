using System;
using System.Windows.Forms;
using SOLRINIX.Device;

namespace NewPassive
{
    /// <summary>
    /// 在主窗体的信息区输出信息
    /// </summary>
    public static class OutPut
    {
        /// <summary> 主窗体的信息区 </summary>
        public static ListBox MessageList { get; set; }

        /// <summary> 输出成功信息 </summary>
        public static void OutPutMessage(string cn, string en)
        {
            OutPutMessage(cn, en, CommRtn.SUCCEED);
        }

        /// <summary> 按当前语言输出信息, 失败信息带 × 标记 </summary>
        public static void OutPutMessage(string cn, string en, CommRtn rtn)
        {
            if (MessageList == null) return;
            string text = DateTime.Now.ToString("HH:mm:ss") + (rtn == CommRtn.SUCCEED ? "   " : " × ")
                + (SSOption.Language == SConsts.LanguageType.Chinese ? cn : en);
            MessageList.Items.Add(text);
            MessageList.TopIndex = MessageList.Items.Count - 1;
        }
    }
}
