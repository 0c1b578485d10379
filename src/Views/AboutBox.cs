/*
 * Builds a small fixed-size dialog whose caption and title label come from the executing
 * assembly's AssemblyTitleAttribute and whose version label comes from the assembly name's
 * version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace VDNMgr.Views
{
    /// <summary>
    /// Shows the program's title and version, read from its assembly.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            var assembly = Assembly.GetExecutingAssembly();
            var title = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute))).Title;
            Text = "About " + title;
            titleLabel.Text = title;
            versionLabel.Text = "Version " + assembly.GetName().Version;
        }

        #region components
        private System.ComponentModel.IContainer components;
        private Label titleLabel;
        private Label versionLabel;
        private Button okButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK button is both AcceptButton and CancelButton, so Enter and Esc both close the
        /// dialog, and either key returns DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            titleLabel = new Label();
            versionLabel = new Label();
            okButton = new Button();
            SuspendLayout();
            // 
            // titleLabel
            // 
            titleLabel.Location = new System.Drawing.Point(12, 13);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new System.Drawing.Size(236, 20);
            // 
            // versionLabel
            // 
            versionLabel.Location = new System.Drawing.Point(12, 36);
            versionLabel.Name = "versionLabel";
            versionLabel.Size = new System.Drawing.Size(236, 20);
            // 
            // okButton
            // 
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new System.Drawing.Point(173, 64);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 24);
            okButton.TabIndex = 0;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            // 
            // AboutBox
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = okButton;
            ClientSize = new System.Drawing.Size(260, 100);
            Controls.Add(titleLabel);
            Controls.Add(versionLabel);
            Controls.Add(okButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
        #endregion
    }
}
