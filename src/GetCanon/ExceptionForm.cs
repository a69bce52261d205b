/*
 * Shows a crash report dialog for an exception. The constructor builds the form, fills a read-only
 * text box with the product and runtime versions plus the exception text, and replaces the labels
 * and button captions with strings from Languages. Send and Don't send close the dialog with
 * DialogResult.Yes or No, which the caller reads from ShowDialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LorreNix.GetCanon;
using System.Text;


namespace LorreNix.GetCanon
{
	public class ExceptionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbx;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnDontSend;
		public System.Windows.Forms.TextBox txtError;
		private System.Windows.Forms.Label lblError1;
		private System.Windows.Forms.Label lblError2;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.gbx = new System.Windows.Forms.GroupBox();
            this.txtError = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnDontSend = new System.Windows.Forms.Button();
            this.lblError1 = new System.Windows.Forms.Label();
            this.lblError2 = new System.Windows.Forms.Label();
            this.gbx.SuspendLayout();
            this.SuspendLayout();

            // gbx
            this.gbx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right));
            this.gbx.Controls.Add(this.txtError);
            this.gbx.Location = new System.Drawing.Point(8, 48);
            this.gbx.Name = "gbx";
            this.gbx.Size = new System.Drawing.Size(628, 256);
            this.gbx.TabIndex = 0;
            this.gbx.TabStop = false;

            // txtError
            this.txtError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.txtError.Location = new System.Drawing.Point(8, 12);
            this.txtError.Multiline = true;
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtError.Size = new System.Drawing.Size(612, 236);
            this.txtError.TabIndex = 0;
            this.txtError.Text = "";
            this.txtError.WordWrap = false;

            // btnSend
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left));
            this.btnSend.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnSend.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSend.Location = new System.Drawing.Point(243, 312);
            this.btnSend.Name = "btnSend";
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "&Send";

            // btnDontSend
            this.btnDontSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left));
            this.btnDontSend.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnDontSend.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDontSend.Location = new System.Drawing.Point(327, 312);
            this.btnDontSend.Name = "btnDontSend";
            this.btnDontSend.TabIndex = 1;
            this.btnDontSend.Text = "&Don\'t send";

            // lblError1
            this.lblError1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblError1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblError1.Location = new System.Drawing.Point(8, 8);
            this.lblError1.Name = "lblError1";
            this.lblError1.Size = new System.Drawing.Size(628, 16);
            this.lblError1.TabIndex = 3;
            this.lblError1.Text = "GetCanon detected an uhandled exception. In other words, it crashed. Sorry.";

            // lblError2
            this.lblError2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblError2.Location = new System.Drawing.Point(8, 28);
            this.lblError2.Name = "lblError2";
            this.lblError2.Size = new System.Drawing.Size(628, 16);
            this.lblError2.TabIndex = 4;
            this.lblError2.Text = "Please send a report bellow to GetCanon support so we can figure out why this hap" +
                "pened. Thank you.";

            // ExceptionForm
            this.AcceptButton = this.btnSend;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnDontSend;
            this.ClientSize = new System.Drawing.Size(644, 343);
            this.Controls.Add(this.lblError2);
            this.Controls.Add(this.lblError1);
            this.Controls.Add(this.btnDontSend);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.gbx);
            this.MinimizeBox = false;
            this.Name = "ExceptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExceptionForm";
            this.gbx.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Captions are localized after InitializeComponent, so the designer texts are overwritten
		/// by whatever Languages returns for IDs 43, 44, 48 and 49.
		/// </summary>
		public ExceptionForm(Exception _ex)
		{
			InitializeComponent();

			StringBuilder sbError = new StringBuilder();

			sbError.Append(Application.ProductName + " " + Application.ProductVersion + "\n");
			sbError.Append("Framework Version: " + Environment.Version.ToString() + "\n");
			sbError.Append("\n");
            sbError.Append("File list:");
			sbError.Append("Exception:\n");
			sbError.Append(_ex.ToString());

			Exception ex2 = _ex.InnerException;

			if (ex2 != null)
			{
				sbError.Append("\n");
				sbError.Append(ex2.ToString());
			}

			Languages lang = new Languages();
			lblError1.Text = lang.GetString(43);
			lblError2.Text = lang.GetString(44);
			btnSend.Text = lang.GetString(48);
			btnDontSend.Text = lang.GetString(49);

			// The report is built with \n and converted here because a multiline TextBox breaks
			// lines only on \r\n.
			txtError.Text = sbError.ToString().Replace("\n", "\r\n");
		}
	}
}
