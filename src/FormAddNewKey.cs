/*
 * A modal dialog that asks for one new key and its value. The OK button carries DialogResult.OK,
 * so clicking it closes the dialog when it is shown modally. The caller then reads IsNewKey and
 * the two trimmed getters.
 */
using System;
using System.Windows.Forms;

namespace INIedit
{
    public class FormAddNewKey : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblNewKey;
        private System.Windows.Forms.TextBox txtNewKey;
        private System.Windows.Forms.Label lblNewValue;
        private System.Windows.Forms.TextBox txtNewValue;
        private System.Windows.Forms.Button btnOK;

        public FormAddNewKey()
        {
            InitializeComponent();
        }

        // Only OK closes the dialog with DialogResult.OK. An empty key or a closed dialog gives
        // false, so the caller reports "Empty key!".
        public bool IsNewKey
        {
            get { return DialogResult == DialogResult.OK && GetNewKey != ""; }
        }

        /// <summary>
        /// Both ends are trimmed, so " depth " comes back as "depth". A key made only of spaces
        /// reads as empty, which IsNewKey turns into false.
        /// </summary>
        public string GetNewKey
        {
            get { return txtNewKey.Text.Trim(); }
        }

        /// <summary>
        /// The value is trimmed the same way, so " 3 " is saved as "3".
        /// </summary>
        public string GetNewValue
        {
            get { return txtNewValue.Text.Trim(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblNewKey = new System.Windows.Forms.Label();
            this.txtNewKey = new System.Windows.Forms.TextBox();
            this.lblNewValue = new System.Windows.Forms.Label();
            this.txtNewValue = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNewKey
            // 
            this.lblNewKey.AutoSize = true;
            this.lblNewKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblNewKey.Location = new System.Drawing.Point(14, 12);
            this.lblNewKey.Name = "lblNewKey";
            this.lblNewKey.Size = new System.Drawing.Size(31, 16);
            this.lblNewKey.TabIndex = 2;
            this.lblNewKey.Text = "Key";
            // 
            // txtNewKey
            // 
            this.txtNewKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtNewKey.Location = new System.Drawing.Point(14, 31);
            this.txtNewKey.Name = "txtNewKey";
            this.txtNewKey.Size = new System.Drawing.Size(270, 22);
            this.txtNewKey.TabIndex = 0;
            // 
            // lblNewValue
            // 
            this.lblNewValue.AutoSize = true;
            this.lblNewValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblNewValue.Location = new System.Drawing.Point(14, 63);
            this.lblNewValue.Name = "lblNewValue";
            this.lblNewValue.Size = new System.Drawing.Size(43, 16);
            this.lblNewValue.TabIndex = 3;
            this.lblNewValue.Text = "Value";
            // 
            // txtNewValue
            // 
            this.txtNewValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtNewValue.Location = new System.Drawing.Point(14, 82);
            this.txtNewValue.Name = "txtNewValue";
            this.txtNewValue.Size = new System.Drawing.Size(270, 22);
            this.txtNewValue.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnOK.Location = new System.Drawing.Point(209, 115);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // FormAddNewKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 154);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtNewValue);
            this.Controls.Add(this.lblNewValue);
            this.Controls.Add(this.txtNewKey);
            this.Controls.Add(this.lblNewKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddNewKey";
            this.Text = "Add new key";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
