/*
 * A fixed-size modal dialog showing the product name and two-part version in a bold centred label,
 * with one button that both Enter and Escape trigger.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace LorreNix.GetCanon
{
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Button btnOK;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblProduct = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // lblProduct
            this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblProduct.Location = new System.Drawing.Point(8, 16);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(264, 24);
            this.lblProduct.TabIndex = 0;
            this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // btnOK
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(102, 56);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;

            // AboutForm
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(280, 92);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }
		#endregion

		public AboutForm()
		{
			InitializeComponent();

			// Program name and version, as the status bar shows them
			this.lblProduct.Text = Application.ProductName + " v" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(2);

			// The title and button text come from Languages ids 45 and 46, so they are set only
			// after InitializeComponent has created the controls.
			Languages lang = new Languages();
			this.Text = lang.GetString(45);
			btnOK.Text = lang.GetString(46);
		}
	}
}
