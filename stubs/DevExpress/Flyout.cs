// Stand-in for DevExpress: the flyout message box (a modal dialog with one button for each command).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking2010.Customization
{
    using DevExpress.XtraBars.Docking2010.Views.WindowsUI;

    public static class FlyoutDialog
    {
        /// <summary>
        /// This stub shows an ordinary modal window centred on the owner, unlike DevExpress, which
        /// overlays the flyout on the owner form.
        /// </summary>
        public static DialogResult Show(Form owner, string caption, string description, Control content, FlyoutCommand[] commands)
        {
            using (Form dialog = new Form { Text = caption, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                foreach (FlyoutCommand command in commands)
                    buttons.Controls.Add(new Button { Text = command.Text, DialogResult = command.Result });
                if (content != null)
                {
                    content.Dock = DockStyle.Fill;
                    dialog.ClientSize = new Size(content.Width, content.Height + 40);
                    dialog.Controls.Add(content);
                }
                else
                {
                    Label descriptionLabel = new Label { Text = description, AutoSize = true, MaximumSize = new Size(480, 0), Padding = new Padding(12) };
                    dialog.ClientSize = new Size(System.Math.Max(descriptionLabel.PreferredSize.Width, 320), descriptionLabel.PreferredSize.Height + 40);
                    descriptionLabel.Dock = DockStyle.Fill;
                    dialog.Controls.Add(descriptionLabel);
                }
                dialog.Controls.Add(buttons);
                DialogResult result = dialog.ShowDialog(owner);
                dialog.Controls.Remove(content);
                return result;
            }
        }
    }
}
