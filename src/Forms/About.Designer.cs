using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALVOTRO.Properties;
namespace CALVOTRO.Forms
{
    internal partial class About
    {
        private IContainer components;
        private Panel oPanel;
        private Button oButNaarTUBIMdiensten;
        private Label oLabTitle;
        private PictureBox pictureBox1;
        private Label oLabCopyright;
        private Label oLabVersion;
        private Label oLabAssemblyName;
        private Label oLabDisclaimer;
        private TextBox oTxtVersieControle;
        private LinkLabel oLinkDownload;
        private RichTextBox oTxtDisclaimer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(About));
            oPanel = new Panel();
            oTxtDisclaimer = new RichTextBox();
            oLinkDownload = new LinkLabel();
            oTxtVersieControle = new TextBox();
            oLabCopyright = new Label();
            oLabVersion = new Label();
            oLabAssemblyName = new Label();
            oLabDisclaimer = new Label();
            oLabTitle = new Label();
            oButNaarTUBIMdiensten = new Button();
            pictureBox1 = new PictureBox();
            oPanel.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // oPanel
            // 
            oPanel.Controls.Add(oTxtDisclaimer);
            oPanel.Controls.Add(oLinkDownload);
            oPanel.Controls.Add(oTxtVersieControle);
            oPanel.Controls.Add(oLabCopyright);
            oPanel.Controls.Add(oLabVersion);
            oPanel.Controls.Add(oLabAssemblyName);
            oPanel.Controls.Add(oLabDisclaimer);
            oPanel.Controls.Add(oLabTitle);
            oPanel.Controls.Add(oButNaarTUBIMdiensten);
            oPanel.Controls.Add(pictureBox1);
            oPanel.Location = new Point(100, 12);
            oPanel.Name = "oPanel";
            oPanel.Size = new Size(420, 430);
            oPanel.TabIndex = 0;
            // 
            // oTxtDisclaimer
            // 
            oTxtDisclaimer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            oTxtDisclaimer.BorderStyle = BorderStyle.None;
            oTxtDisclaimer.Cursor = Cursors.Default;
            oTxtDisclaimer.Location = new Point(19, 179);
            oTxtDisclaimer.Name = "oTxtDisclaimer";
            oTxtDisclaimer.ReadOnly = true;
            oTxtDisclaimer.ScrollBars = RichTextBoxScrollBars.None;
            oTxtDisclaimer.Size = new Size(377, 202);
            oTxtDisclaimer.TabIndex = 22;
            oTxtDisclaimer.Text = resources.GetString("oTxtDisclaimer.Text");
            // 
            // oLinkDownload
            // 
            oLinkDownload.ActiveLinkColor = Color.FromArgb(51, 51, 51);
            oLinkDownload.AutoSize = true;
            oLinkDownload.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            oLinkDownload.LinkColor = Color.FromArgb(0, 121, 44);
            oLinkDownload.Location = new Point(197, 135);
            oLinkDownload.Name = "oLinkDownload";
            oLinkDownload.Size = new Size(126, 13);
            oLinkDownload.TabIndex = 21;
            oLinkDownload.TabStop = true;
            oLinkDownload.Text = "Download in de shop";
            oLinkDownload.Visible = false;
            oLinkDownload.LinkClicked += oLinkDownload_LinkClicked;
            // 
            // oTxtVersieControle
            // 
            oTxtVersieControle.BackColor = SystemColors.Control;
            oTxtVersieControle.BorderStyle = BorderStyle.None;
            oTxtVersieControle.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            oTxtVersieControle.Location = new Point(197, 97);
            oTxtVersieControle.Multiline = true;
            oTxtVersieControle.Name = "oTxtVersieControle";
            oTxtVersieControle.Size = new Size(199, 35);
            oTxtVersieControle.TabIndex = 20;
            // 
            // oLabCopyright
            // 
            oLabCopyright.AutoSize = true;
            oLabCopyright.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            oLabCopyright.Location = new Point(16, 135);
            oLabCopyright.Name = "oLabCopyright";
            oLabCopyright.Size = new Size(41, 13);
            oLabCopyright.TabIndex = 19;
            oLabCopyright.Text = "label5";
            // 
            // oLabVersion
            // 
            oLabVersion.AutoSize = true;
            oLabVersion.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            oLabVersion.Location = new Point(16, 116);
            oLabVersion.Name = "oLabVersion";
            oLabVersion.Size = new Size(41, 13);
            oLabVersion.TabIndex = 18;
            oLabVersion.Text = "label4";
            // 
            // oLabAssemblyName
            // 
            oLabAssemblyName.AutoSize = true;
            oLabAssemblyName.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            oLabAssemblyName.Location = new Point(16, 97);
            oLabAssemblyName.Name = "oLabAssemblyName";
            oLabAssemblyName.Size = new Size(41, 13);
            oLabAssemblyName.TabIndex = 17;
            oLabAssemblyName.Text = "label3";
            // 
            // oLabDisclaimer
            // 
            oLabDisclaimer.AutoSize = true;
            oLabDisclaimer.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            oLabDisclaimer.Location = new Point(16, 163);
            oLabDisclaimer.Name = "oLabDisclaimer";
            oLabDisclaimer.Size = new Size(76, 13);
            oLabDisclaimer.TabIndex = 16;
            oLabDisclaimer.Text = "Disclaimer";
            // 
            // oLabTitle
            // 
            oLabTitle.AutoSize = true;
            oLabTitle.Font = new Font("Arial", 15F, FontStyle.Bold, GraphicsUnit.Point, 0);
            oLabTitle.Location = new Point(12, 11);
            oLabTitle.Name = "oLabTitle";
            oLabTitle.Size = new Size(208, 24);
            oLabTitle.TabIndex = 12;
            oLabTitle.Text = "Over EVRALIO Revit Add in";
            // 
            // oButNaarTUBIMdiensten
            // 
            oButNaarTUBIMdiensten.BackColor = Color.Transparent;
            oButNaarTUBIMdiensten.BackgroundImage = Resources._00_green;
            oButNaarTUBIMdiensten.BackgroundImageLayout = ImageLayout.Stretch;
            oButNaarTUBIMdiensten.Cursor = Cursors.Hand;
            oButNaarTUBIMdiensten.FlatStyle = FlatStyle.Flat;
            oButNaarTUBIMdiensten.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            oButNaarTUBIMdiensten.ForeColor = Color.White;
            oButNaarTUBIMdiensten.Location = new Point(200, 384);
            oButNaarTUBIMdiensten.Margin = new Padding(0);
            oButNaarTUBIMdiensten.Name = "oButNaarTUBIMdiensten";
            oButNaarTUBIMdiensten.Size = new Size(199, 28);
            oButNaarTUBIMdiensten.TabIndex = 13;
            oButNaarTUBIMdiensten.Text = "Naar EVRALIO BIMdiensten";
            oButNaarTUBIMdiensten.TextImageRelation = TextImageRelation.TextBeforeImage;
            oButNaarTUBIMdiensten.UseVisualStyleBackColor = false;
            oButNaarTUBIMdiensten.Click += oButNaarTUBIMdiensten_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.BackgroundImage = Resources._00_TU_Logo_180x34;
            pictureBox1.BackgroundImageLayout = ImageLayout.None;
            pictureBox1.Location = new Point(16, 47);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(192, 40);
            pictureBox1.TabIndex = 14;
            pictureBox1.TabStop = false;
            // 
            // About
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Resources._00_back_01;
            ClientSize = new Size(624, 465);
            Controls.Add(oPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MaximumSize = new Size(640, 504);
            MinimizeBox = false;
            Name = "About";
            Padding = new Padding(9);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Over";
            oPanel.ResumeLayout(false);
            oPanel.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
