/*
 * Reads two numbers and an operator symbol, passes them as text to a cls0311CS04 instance, and
 * shows the returned value in a read-only box. The load handler subscribes to that object's error
 * event and fills the operator list, so errors it raises appear as message boxes. Key filtering
 * limits both number boxes to digits, Backspace and one decimal point, and focus handlers recolor
 * whichever control is active.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using _0311CS04;

namespace _0311CS03
{
	/// <summary>
	/// 四則演算サンプル
	/// </summary>
	public class frm0311CS03 : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です｡
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox txtNum1;
		private System.Windows.Forms.ComboBox cboTerm;
		private System.Windows.Forms.TextBox txtNum2;
		private System.Windows.Forms.TextBox txtAns;
		private System.Windows.Forms.Button cmdCalc;

		// プライベート・メンバ変数
		cls0311CS04 mobjCalc = new cls0311CS04 ();



		public frm0311CS03()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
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
		private void InitializeComponent()
		{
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
			// frm0311CS03
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(288, 118);
			this.Controls.Add(this.txtAns);
			this.Controls.Add(this.cmdCalc);
			this.Controls.Add(this.txtNum2);
			this.Controls.Add(this.cboTerm);
			this.Controls.Add(this.txtNum1);
			this.Name = "frm0311CS03";
			this.Text = "C#.NET Class Sample 3";
			this.Load += new System.EventHandler(this.frm0311CS03_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new frm0311CS03());
		}

		#region event procedure

		/// <summary>
		/// フォームロード
		/// </summary>
		private void frm0311CS03_Load(object sender, System.EventArgs e)
		{
			// エラーイベント
			mobjCalc.pevtError += new cls0311CS04.ErrorEventHandler(this.mobjCalc_pevtError);

			// 演算子プロパティ作成
			cboTerm.DropDownStyle = ComboBoxStyle.DropDownList;
			// Drawing is suspended while the four operator symbols are added, and the earlier
			// Clear stops a repeated load from duplicating them.
			cboTerm.BeginUpdate();

			cboTerm.Items.Clear();
			cboTerm.Items.Add("＋");
			cboTerm.Items.Add("－");
			cboTerm.Items.Add("×");
			cboTerm.Items.Add("÷");

			cboTerm.EndUpdate();

			// 初期化
			txtNum1.Text	= "";
			txtNum2.Text	= "";
			txtAns.Text		= "";
		}

		/// <summary>
		/// 数値入力限定
		/// </summary>
		private void subNumCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// A '.' is blocked only if the box already holds one, so typing '.' into "12.5" is
			// rejected because IndexOf returns 2. Any other key outside '0'..'9' except Backspace
			// is rejected through Handled.
			if( e.KeyChar == '.' )
			{
				// '.'が入力されたら'.'があるかなしか
				if( ((System.Windows.Forms.TextBox)sender).Text.IndexOf('.') >= 0)
				{
					// '.'がある
					e.Handled = true;
				}
			}else if ((e.KeyChar < '0' | e.KeyChar >'9') & e.KeyChar != (char)Keys.Back )
			{
				// 0〜9以外は入力しない
				e.Handled = true;
			}
		}

		/// <summary>
		/// フォーカスGet
		/// </summary>
		private void subGotFocus(object sender, System.EventArgs e)
		{
			((Control)sender).BackColor = Color.Lime;
		}

		/// <summary>
		/// フォーカスLost
		/// </summary>
		private void subLostFocus(object sender, System.EventArgs e)
		{
			((Control)sender).BackColor = SystemColors.Info;
		}


		/// <summary>
		/// 計算ボタンクリック
		/// </summary>
		private void cmdCalc_Click(object sender, System.EventArgs e)
		{
			// With DropDownList style, cboTerm.Text is the chosen symbol, such as "＋", or empty if
			// none is selected. The number boxes are passed as raw strings.
			txtAns.Text	= Convert.ToString (mobjCalc.pdblCalc(txtNum1.Text,txtNum2.Text,cboTerm.Text));
		}

		/// <summary>
		/// エラー発生時のメッセージ
		/// </summary>
		private void mobjCalc_pevtError(int vintError, string vstrError)
		{
			// Only the message text is shown, under the form's caption. The error number is not
			// used here.
			MessageBox.Show ( vstrError, this.Text , MessageBoxButtons.OK	,MessageBoxIcon.Exclamation);
		}

		#endregion // event procedure

	}
}
