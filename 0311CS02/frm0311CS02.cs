/*
 * Runs a small calculator window. Two numeric fields, an operator drop-down and a button work
 * together: the click parses both fields and hands them, with the chosen symbol, to
 * cls0311CS02.pdblCalc, then writes the result to a read-only box. The load handler fills the
 * drop-down with the same four full-width symbols that pdblCalc switches on, so the item text must
 * match those cases exactly. Both number fields share one key filter, and the inputs share focus
 * handlers that recolour the active control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace _0311CS02 {
	public class frm0311CS02 : System.Windows.Forms.Form {
		private System.Windows.Forms.TextBox txtNum1;
		private System.Windows.Forms.ComboBox cboTerm;
		private System.Windows.Forms.TextBox txtNum2;
		private System.Windows.Forms.Button cmdCalc;
		private System.Windows.Forms.TextBox txtAns;
		private System.ComponentModel.Container components = null;

		public frm0311CS02() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.txtNum1 = new System.Windows.Forms.TextBox();
			this.cboTerm = new System.Windows.Forms.ComboBox();
			this.txtNum2 = new System.Windows.Forms.TextBox();
			this.cmdCalc = new System.Windows.Forms.Button();
			this.txtAns = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtNum1
			// 
			this.txtNum1.Location = new System.Drawing.Point(64, 8);
			this.txtNum1.MaxLength = 10;
			this.txtNum1.Name = "txtNum1";
			this.txtNum1.Size = new System.Drawing.Size(216, 19);
			this.txtNum1.TabIndex = 0;
			this.txtNum1.Text = "txtNum1";
			this.txtNum1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNum1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.subNumCheck);
			this.txtNum1.Leave += new System.EventHandler(this.subLostFocus);
			this.txtNum1.Enter += new System.EventHandler(this.subGotFocus);
			// 
			// cboTerm
			// 
			this.cboTerm.Location = new System.Drawing.Point(8, 32);
			this.cboTerm.Name = "cboTerm";
			this.cboTerm.Size = new System.Drawing.Size(48, 20);
			this.cboTerm.TabIndex = 1;
			this.cboTerm.Text = "comboBox1";
			this.cboTerm.Leave += new System.EventHandler(this.subLostFocus);
			this.cboTerm.Enter += new System.EventHandler(this.subGotFocus);
			// 
			// txtNum2
			// 
			this.txtNum2.Location = new System.Drawing.Point(64, 32);
			this.txtNum2.MaxLength = 10;
			this.txtNum2.Name = "txtNum2";
			this.txtNum2.Size = new System.Drawing.Size(216, 19);
			this.txtNum2.TabIndex = 2;
			this.txtNum2.Text = "txtNum2";
			this.txtNum2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNum2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.subNumCheck);
			this.txtNum2.Leave += new System.EventHandler(this.subLostFocus);
			this.txtNum2.Enter += new System.EventHandler(this.subGotFocus);
			// 
			// cmdCalc
			// 
			this.cmdCalc.Location = new System.Drawing.Point(8, 56);
			this.cmdCalc.Name = "cmdCalc";
			this.cmdCalc.Size = new System.Drawing.Size(272, 24);
			this.cmdCalc.TabIndex = 3;
			this.cmdCalc.Text = "計算(&C)";
			this.cmdCalc.Click += new System.EventHandler(this.cmdCalc_Click);
			// 
			// txtAns
			// 
			this.txtAns.Location = new System.Drawing.Point(64, 88);
			this.txtAns.Name = "txtAns";
			this.txtAns.ReadOnly = true;
			this.txtAns.Size = new System.Drawing.Size(216, 19);
			this.txtAns.TabIndex = 4;
			this.txtAns.TabStop = false;
			this.txtAns.Text = "txtAns";
			this.txtAns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// frm0311CS02
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(288, 118);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txtAns,
																		  this.cmdCalc,
																		  this.txtNum2,
																		  this.cboTerm,
																		  this.txtNum1});
			this.Name = "frm0311CS02";
			this.Text = "C#.NET Module Sample 2";
			this.Load += new System.EventHandler(this.frm0311CS02_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() {
			Application.Run(new frm0311CS02());
		}

		private void frm0311CS02_Load(object sender, System.EventArgs e) {
			// A drop-down list cannot be typed into, so cboTerm.Text is only one of these items or
			// empty; empty reaches pdblCalc's warning branch, which returns 0.
			cboTerm.DropDownStyle = ComboBoxStyle.DropDownList;
			cboTerm.BeginUpdate();
			cboTerm.Items.Clear();
			cboTerm.Items.Add("＋");
			cboTerm.Items.Add("－");
			cboTerm.Items.Add("×");
			cboTerm.Items.Add("÷");
			cboTerm.EndUpdate();
			// Clears the designer's placeholder texts such as "txtNum1".
			txtNum1.Text = "";
			txtNum2.Text = "";
			txtAns.Text = "";

		}

		private void subNumCheck(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if (e.KeyChar == '.') {
				// Checks the whole text, so a second dot is refused even when the first dot is
				// selected for replacement.
				if (((TextBox)sender).Text.IndexOf('.') >= 0) e.Handled = true;
			}
			else {
				if (!( (('0' <= e.KeyChar & '9' >= e.KeyChar) | e.KeyChar == (char)Keys.Back))) e.Handled = true;
			}
		}

		private void subGotFocus(object sender, System.EventArgs e) {
			((Control)sender).BackColor = Color.Lime;
		}

		private void subLostFocus(object sender, System.EventArgs e) {
			((Control)sender).BackColor = System.Drawing.SystemColors.Info;
		}
		
		private void cmdCalc_Click(object sender, System.EventArgs e) {
			double num1, num2;
			cls0311CS02 clsCalc = new cls0311CS02();

			try {
				num1 = Convert.ToDouble(txtNum1.Text);
				// The inner try sends focus to txtNum2, not txtNum1, when only the second number
				// fails to parse. Division by zero throws nothing here: 5 ÷ 0 gives infinity,
				// which is displayed.
				try{
					num2 = Convert.ToDouble(txtNum2.Text);
					txtAns.Text = Convert.ToString(clsCalc.pdblCalc(num1, num2, cboTerm.Text));
				}
				catch {
					MessageBox.Show("数値を指定してください。", this.Text,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					txtNum2.Focus();
				}
			}
			catch {
				MessageBox.Show("数値を指定してください。", this.Text,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtNum1.Focus();
			}

		}
	}
}
