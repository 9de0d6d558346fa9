/*
 * Shows one calibration prompt and reads a number for it, exchanging everything through static
 * ThsController state. The caller sets calInputIndex before showing the form; that index picks the
 * guide, quantity and unit texts. On exit the caller finds the parsed value in calInputValue at
 * that index, and calCancel tells SET from CANCEL.
 */
using System;
using System.Windows.Forms;
using Ctrl_Profile;

namespace UI01.Calib
{
	public class FormInput : Form
	{
		private System.ComponentModel.IContainer components;

		private Label labelGuide;

		private TextBox textBoxQuantity;

		private Label labelQuantity;

		private Label labelUnit;

		private Button buttonNext;

		private Button buttonCancel;

		public FormInput()
		{
			InitializeComponent();
			labelGuide.Text = ThsController.calInputGuideQuantity[ThsController.calInputIndex];
			labelQuantity.Text = ThsController.calInputQuantity[ThsController.calInputIndex];
			labelUnit.Text = ThsController.calInputQuantityUnit[ThsController.calInputIndex];
			// Clear drops the designer's sample text "100.5", so the field starts empty.
			textBoxQuantity.Clear();
		}

		private void textBoxQuantity_KeyDown(object sender, KeyEventArgs e)
		{
			ThsController.validate_textbox_keydown_signed_real_number(sender, e);
		}

		private void textBoxQuantity_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (ThsController.nonNumberEntered_real)
			{
				e.Handled = true;
			}
			else if (e.KeyChar == '\r')
			{
				buttonNext_Click(sender, e);
			}
		}

		private void buttonNext_Click(object sender, EventArgs e)
		{
			// Input that is no number (empty, or only a sign or a point) leaves the dialog open, and
			// calCancel is not touched.
			float value;
			if (float.TryParse(textBoxQuantity.Text, out value))
			{
				ThsController.calInputValue[ThsController.calInputIndex] = value;
				// Set to false on success, because a CANCEL on an earlier prompt may have left the
				// shared flag true.
				ThsController.calCancel = false;
				Close();
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			ThsController.calCancel = true;
			Close();
		}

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
			labelGuide = new System.Windows.Forms.Label();
			textBoxQuantity = new System.Windows.Forms.TextBox();
			labelQuantity = new System.Windows.Forms.Label();
			labelUnit = new System.Windows.Forms.Label();
			buttonNext = new System.Windows.Forms.Button();
			buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			labelGuide.AutoSize = true;
			labelGuide.Font = new System.Drawing.Font("Tahoma", 14.25f, System.Drawing.FontStyle.Bold);
			labelGuide.Location = new System.Drawing.Point(18, 36);
			labelGuide.Name = "labelGuide";
			labelGuide.Size = new System.Drawing.Size(521, 23);
			labelGuide.TabIndex = 0;
			labelGuide.Text = "Place the probe at the reference humidity (low point)";
			textBoxQuantity.Font = new System.Drawing.Font("Tahoma", 20.25f, System.Drawing.FontStyle.Bold);
			textBoxQuantity.Location = new System.Drawing.Point(331, 82);
			textBoxQuantity.Name = "textBoxQuantity";
			textBoxQuantity.Size = new System.Drawing.Size(95, 40);
			textBoxQuantity.TabIndex = 1;
			textBoxQuantity.Text = "100.5";
			textBoxQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(textBoxQuantity_KeyDown);
			textBoxQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxQuantity_KeyPress);
			labelQuantity.AutoSize = true;
			labelQuantity.Font = new System.Drawing.Font("Tahoma", 14.25f, System.Drawing.FontStyle.Bold);
			labelQuantity.Location = new System.Drawing.Point(18, 93);
			labelQuantity.Name = "labelQuantity";
			labelQuantity.Size = new System.Drawing.Size(286, 23);
			labelQuantity.TabIndex = 2;
			labelQuantity.Text = "Input the reference humidity";
			labelUnit.AutoSize = true;
			labelUnit.Font = new System.Drawing.Font("Tahoma", 14.25f, System.Drawing.FontStyle.Bold);
			labelUnit.Location = new System.Drawing.Point(430, 93);
			labelUnit.Name = "labelUnit";
			labelUnit.Size = new System.Drawing.Size(33, 23);
			labelUnit.TabIndex = 3;
			labelUnit.Text = "%";
			buttonNext.Font = new System.Drawing.Font("Tahoma", 14.25f, System.Drawing.FontStyle.Bold);
			buttonNext.Location = new System.Drawing.Point(34, 144);
			buttonNext.Name = "buttonNext";
			buttonNext.Size = new System.Drawing.Size(260, 70);
			buttonNext.TabIndex = 4;
			buttonNext.Text = "SET";
			buttonNext.UseVisualStyleBackColor = true;
			buttonNext.Click += new System.EventHandler(buttonNext_Click);
			buttonCancel.Font = new System.Drawing.Font("Tahoma", 14.25f, System.Drawing.FontStyle.Bold);
			buttonCancel.Location = new System.Drawing.Point(346, 144);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(260, 70);
			buttonCancel.TabIndex = 5;
			buttonCancel.Text = "CANCEL";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(656, 236);
			this.ControlBox = false;
			this.Controls.Add(buttonCancel);
			this.Controls.Add(buttonNext);
			this.Controls.Add(labelUnit);
			this.Controls.Add(labelQuantity);
			this.Controls.Add(textBoxQuantity);
			this.Controls.Add(labelGuide);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FormInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Input";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
