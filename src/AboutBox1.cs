using System;
using System.Reflection;
using System.Windows.Forms;

namespace Erato
{
    /// <summary>
    /// 關於視窗：顯示組件的標題、版本、著作權與描述。
    /// </summary>
    partial class AboutBox1 : Form
    {
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private TextBox textBoxDescription;
        private Button okButton;

        public AboutBox1()
        {
            // This call must come first, because the label and text box fields stay null until it
            // creates them.
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            this.Text = String.Format("關於 {0}", ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute))).Title);
            this.labelProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            this.labelVersion.Text = String.Format("版本 {0}", assembly.GetName().Version);
            this.labelCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
            this.textBoxDescription.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute))).Description;
        }

        /// <summary>
        /// Builds the controls in code. The OK button's DialogResult ends a modal showing, and
        /// AcceptButton lets Enter do the same.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProductName
            // 
            this.labelProductName.Location = new System.Drawing.Point(12, 12);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(360, 20);
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(12, 36);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(360, 20);
            // 
            // labelCopyright
            // 
            this.labelCopyright.Location = new System.Drawing.Point(12, 60);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(360, 20);
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(12, 86);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.Size = new System.Drawing.Size(360, 90);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(297, 186);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "確定";
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(384, 221);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
