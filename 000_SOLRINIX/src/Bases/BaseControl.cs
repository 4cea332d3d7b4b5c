using System;
using System.Drawing;
using System.Windows.Forms;

namespace SOLRINIX.Bases
{
    /// <summary>
    /// 控件基类: 顶部标题栏显示控件的 Text, 加载时调用 ControlLoad
    /// </summary>
    public class BaseControl : UserControl
    {
        /// <summary> 标题栏 </summary>
        protected Panel pnlTitle;
        private Label lblTitle;

        public BaseControl()
        {
            this.lblTitle = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            this.pnlTitle = new Panel { Dock = DockStyle.Top, Height = 28, Name = "pnlTitle" };
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlTitle);
            this.Load += new EventHandler(this.BaseControl_Load);
        }

        private void BaseControl_Load(object sender, EventArgs e)
        {
            ControlLoad(sender, e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            this.lblTitle.Text = this.Text;
            base.OnTextChanged(e);
        }

        /// <summary>
        /// 更改语言选项
        /// </summary>
        public virtual void ChangeLanguage()
        {
        }

        /// <summary>
        /// 自定义加载事件, 由控件的 Load 事件调用
        /// </summary>
        public virtual void ControlLoad(object sender, EventArgs e)
        {
            ChangeLanguage();
        }

        /// <summary>
        /// 以 DialogResult.OK 关闭所在窗体
        /// </summary>
        public void OK(object sender, EventArgs e)
        {
            CloseForm(DialogResult.OK);
        }

        /// <summary>
        /// 以 DialogResult.Cancel 关闭所在窗体
        /// </summary>
        public void Cancel(object sender, EventArgs e)
        {
            CloseForm(DialogResult.Cancel);
        }

        private void CloseForm(DialogResult result)
        {
            Form form = this.FindForm();
            if (form == null) return;
            form.DialogResult = result;
            form.Close();
        }
    }
}
