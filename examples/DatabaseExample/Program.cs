using System;
using System.Windows.Forms;
using SOLRINIX.Bases;
using SOLRINIX.Database.SQL.Controls;

namespace DatabaseExample
{
    /// <summary>
    /// Hosts the four SQL controls: one button each, opening the control in a dialog that the
    /// control's own OK and Cancel close.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form main = new Form { Text = "SOLRINIX.Database example", ClientSize = new System.Drawing.Size(240, 180) };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            AddButton(buttons, "Server config", () => new ServerConfigControl());
            AddButton(buttons, "Create database", () => new ServerCreateControl());
            AddButton(buttons, "Backup", () => new DataBackupControl());
            AddButton(buttons, "Restore", () => new DataRestoreControl());
            main.Controls.Add(buttons);
            Application.Run(main);
        }

        static void AddButton(Panel panel, string text, Func<BaseControl> create)
        {
            Button button = new Button { Text = text, Width = 220, Height = 36 };
            button.Click += (sender, e) =>
            {
                BaseControl control = create();
                // The dialog takes the control's size, which its button layout needs.
                using (Form dialog = new Form { ClientSize = control.Size, StartPosition = FormStartPosition.CenterScreen })
                {
                    dialog.Controls.Add(control);
                    dialog.ShowDialog(panel.FindForm());
                }
            };
            panel.Controls.Add(button);
        }
    }
}
