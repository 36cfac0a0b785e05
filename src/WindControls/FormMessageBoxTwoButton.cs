/*
 * Implements a borderless, skinned confirmation dialog with a message label and OK and Cancel
 * buttons. The constructors build the layout, skin it through SkinForm and put the caller's text
 * in the label. Show centres the dialog over an owner form and runs it modally. The button
 * handlers close the skin and record the choice in both DialogResult and the public dialogResult
 * field. Enter acts as OK because KeyPreview lets the form see key presses before the focused
 * button does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GraphicsHelper;
using StringHelper;

namespace WindControls
{
    public class FormMessageBoxTwoButton : Form
    {
        private Label label1;

        public WindImageButton wibutton_LoadFile;

        public WindImageButton windImageButton_cancel;
        private SkinForm skinForm = new SkinForm(true);
        /// <summary>
        /// Starts as Cancel and changes only in the two button handlers. Closing the dialog any
        /// other way leaves it as Cancel.
        /// </summary>
        public DialogResult dialogResult = DialogResult.Cancel;

        private System.ComponentModel.IContainer components = null;

        public FormMessageBoxTwoButton(string text)
        {
            InitializeComponent();
            skinForm.InitSkin(this, 12, 16);
            this.label1.Text = text;
        }

        public FormMessageBoxTwoButton(string text, Icon icon)
        {
            InitializeComponent();
            this.Icon = icon;
            skinForm.InitSkin(this, 12, 16);
            this.label1.Text = text;
        }
        private void FormMessageBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The OK handler ignores its arguments, so passing nulls is harmless.
                wTButton_OK_Click(null, null);
            }
        }
        private void wTButton_OK_Click(object sender, EventArgs e)
        {
            skinForm.Close();
            // Setting DialogResult on a form shown through ShowDialog closes it and makes
            // ShowDialog return that value.
            this.DialogResult = DialogResult.OK;
            dialogResult = DialogResult.OK;
        }

        private void FormMessageBox_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A call with a Form argument binds here rather than to the inherited Show(IWin32Window).
        /// </summary>
        public void Show(Form form)
        {
            if (form != null)
            {
                // Centres on the owner. For example, an owner at (100, 100) sized 800x600 with
                // this 320x220 dialog gives x = 100 + (800 - 320) / 2 = 340 and y = 100 + (600 -
                // 220) / 2 = 290.
                int x = form.Location.X + (form.Width - Width) / 2;
                int y = form.Location.Y + (form.Height - Height) / 2;
                Location = new Point(x, y);
                this.Icon = form.Icon;
                skinForm.Icon = form.Icon;
            }
            else
            {
                // With no owner, the skin takes this form's own icon, and placement switches from
                // the designer's Manual start position to CenterParent.
                skinForm.Icon = Icon;
                StartPosition = FormStartPosition.CenterParent;
            }
            skinForm.TopMost = true;
            // Blocks until the dialog closes, normally through one of the two button handlers.
            ShowDialog();
        }

        private void windImageButton_cancel_Click(object sender, EventArgs e)
        {
            skinForm.Close();
            this.DialogResult = DialogResult.Cancel;
            dialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 清理所有正在使用的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 設計工具支援所需的方法 - 不要使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.wibutton_LoadFile = new WindControls.WindImageButton();
            this.windImageButton_cancel = new WindControls.WindImageButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(34, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(248, 77);
            this.label1.TabIndex = 38;
            this.label1.Text = "确定删除该产品吗？";
            // 
            // wibutton_LoadFile
            // 
            this.wibutton_LoadFile.BackColor = System.Drawing.Color.Transparent;
            this.wibutton_LoadFile.BackgroundImage = global::USBToolLite.Properties.Resources.buttonSmall_1;
            this.wibutton_LoadFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wibutton_LoadFile.DisableBackColor = System.Drawing.Color.Transparent;
            this.wibutton_LoadFile.DisableForeColor = System.Drawing.Color.DarkGray;
            this.wibutton_LoadFile.DisableImage = global::USBToolLite.Properties.Resources.buttonSmall_2;
            this.wibutton_LoadFile.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wibutton_LoadFile.FrameMode = GraphicsHelper.RoundStyle.All;
            this.wibutton_LoadFile.IconBackColorRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.wibutton_LoadFile.IconName = "";
            this.wibutton_LoadFile.IconOffset = new System.Drawing.Point(0, 0);
            this.wibutton_LoadFile.IconSize = 32;
            this.wibutton_LoadFile.Location = new System.Drawing.Point(168, 155);
            this.wibutton_LoadFile.MouseDownBackColor = System.Drawing.Color.Gray;
            this.wibutton_LoadFile.MouseDownForeColor = System.Drawing.Color.Black;
            this.wibutton_LoadFile.MouseDownImage = global::USBToolLite.Properties.Resources.buttonSmall_2;
            this.wibutton_LoadFile.MouseEnterBackColor = System.Drawing.Color.DarkGray;
            this.wibutton_LoadFile.MouseEnterForeColor = System.Drawing.Color.Black;
            this.wibutton_LoadFile.MouseEnterImage = global::USBToolLite.Properties.Resources.buttonSmall_2;
            this.wibutton_LoadFile.MouseUpBackColor = System.Drawing.Color.Transparent;
            this.wibutton_LoadFile.MouseUpForeColor = System.Drawing.Color.Black;
            this.wibutton_LoadFile.MouseUpImage = global::USBToolLite.Properties.Resources.buttonSmall_1;
            this.wibutton_LoadFile.Name = "wibutton_LoadFile";
            this.wibutton_LoadFile.Radius = 12;
            this.wibutton_LoadFile.Size = new System.Drawing.Size(114, 42);
            this.wibutton_LoadFile.TabIndex = 40;
            this.wibutton_LoadFile.Text = "OK";
            this.wibutton_LoadFile.TextAlignment = StringHelper.TextAlignment.Center;
            this.wibutton_LoadFile.TextDynOffset = new System.Drawing.Point(0, 0);
            this.wibutton_LoadFile.TextFixLocation = new System.Drawing.Point(0, 0);
            this.wibutton_LoadFile.TextFixLocationEnable = false;
            this.wibutton_LoadFile.Click += new System.EventHandler(this.wTButton_OK_Click);
            // 
            // windImageButton_cancel
            // 
            this.windImageButton_cancel.BackColor = System.Drawing.Color.Transparent;
            this.windImageButton_cancel.BackgroundImage = global::USBToolLite.Properties.Resources.buttonSmall_1;
            this.windImageButton_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.windImageButton_cancel.DisableBackColor = System.Drawing.Color.Transparent;
            this.windImageButton_cancel.DisableForeColor = System.Drawing.Color.DarkGray;
            this.windImageButton_cancel.DisableImage = global::USBToolLite.Properties.Resources.buttonSmall_2;
            this.windImageButton_cancel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windImageButton_cancel.FrameMode = GraphicsHelper.RoundStyle.All;
            this.windImageButton_cancel.IconBackColorRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.windImageButton_cancel.IconName = "";
            this.windImageButton_cancel.IconOffset = new System.Drawing.Point(0, 0);
            this.windImageButton_cancel.IconSize = 32;
            this.windImageButton_cancel.Location = new System.Drawing.Point(38, 155);
            this.windImageButton_cancel.MouseDownBackColor = System.Drawing.Color.Gray;
            this.windImageButton_cancel.MouseDownForeColor = System.Drawing.Color.Black;
            this.windImageButton_cancel.MouseDownImage = global::USBToolLite.Properties.Resources.buttonSmall_2;
            this.windImageButton_cancel.MouseEnterBackColor = System.Drawing.Color.DarkGray;
            this.windImageButton_cancel.MouseEnterForeColor = System.Drawing.Color.Black;
            this.windImageButton_cancel.MouseEnterImage = global::USBToolLite.Properties.Resources.buttonSmall_2;
            this.windImageButton_cancel.MouseUpBackColor = System.Drawing.Color.Transparent;
            this.windImageButton_cancel.MouseUpForeColor = System.Drawing.Color.Black;
            this.windImageButton_cancel.MouseUpImage = global::USBToolLite.Properties.Resources.buttonSmall_1;
            this.windImageButton_cancel.Name = "windImageButton_cancel";
            this.windImageButton_cancel.Radius = 12;
            this.windImageButton_cancel.Size = new System.Drawing.Size(114, 42);
            this.windImageButton_cancel.TabIndex = 41;
            this.windImageButton_cancel.Text = "Cancel";
            this.windImageButton_cancel.TextAlignment = StringHelper.TextAlignment.Center;
            this.windImageButton_cancel.TextDynOffset = new System.Drawing.Point(0, 0);
            this.windImageButton_cancel.TextFixLocation = new System.Drawing.Point(0, 0);
            this.windImageButton_cancel.TextFixLocationEnable = false;
            this.windImageButton_cancel.Click += new System.EventHandler(this.windImageButton_cancel_Click);
            // 
            // FormMessageBoxTwoButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackgroundImage = global::USBToolLite.Properties.Resources.Message;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(320, 220);
            this.Controls.Add(this.windImageButton_cancel);
            this.Controls.Add(this.wibutton_LoadFile);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormMessageBoxTwoButton";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormMessageBox_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMessageBox_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
