/*
 * A small modal dialog for typing an IP address. The OK button, also run by Enter through
 * AcceptButton, closes the dialog with OK only when the controller's Ok() returns true; otherwise
 * the dialog stays open. Cancel, or Escape through CancelButton, closes it with Cancel.
 */
using System;
using System.Windows.Forms;
using VDNMgr.Controllers;
using VDNMgr.Model;
using VDNMgr.Utility;

namespace VDNMgr.Views
{
    public class IpAddressForm : Form, IIpAddressForm
    {
        public IpAddressForm()
        {
            InitializeComponent();
            controller = new IpAddressFormController(this);
        }

        public string IpAddress
        {
            get { return ipAddressTextBox.Text; }
            set { ipAddressTextBox.Text = value; }
        }

        public void ShowWarningMessage(string message)
        {
            MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        
        #region private
        /// <summary>
        /// Setting DialogResult closes a modal form; leaving it unset keeps the input open for
        /// correction.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (controller.Ok())
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        DialogResult IIpAddressForm.ShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        private IpAddressFormController controller;
        #endregion
        #region components
        private System.ComponentModel.IContainer components;
        private Button okButton;
        private Button cancelButton;
        private TextBox ipAddressTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box takes at most 15 characters, the length of 255.255.255.255.
        /// </summary>
        private void InitializeComponent()
        {
            okButton = new Button();
            cancelButton = new Button();
            ipAddressTextBox = new TextBox();
            SuspendLayout();
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            okButton.Location = new System.Drawing.Point(12, 50);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 24);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(93, 50);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 24);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;
            // 
            // ipAddressTextBox
            // 
            ipAddressTextBox.Location = new System.Drawing.Point(12, 13);
            ipAddressTextBox.MaxLength = 15;
            ipAddressTextBox.Name = "ipAddressTextBox";
            ipAddressTextBox.Size = new System.Drawing.Size(156, 20);
            ipAddressTextBox.TabIndex = 0;
            // 
            // IpAddressForm
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(182, 86);
            Controls.Add(ipAddressTextBox);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "IpAddressForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "IP Address";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
