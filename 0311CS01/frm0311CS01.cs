/*
 * A small calculator form: two number boxes, an operator drop-down and a button that writes the
 * result into a read-only answer box. The number boxes filter keystrokes through subNumCheck. The
 * two number boxes and the operator list share the focus handlers, which change their background
 * colour. Load must run before a calculation can succeed: it fills the operator list and blanks
 * the designer placeholder texts. The button parses both boxes, picks the operation from the
 * selected symbol, and on a parse failure warns and moves focus to the box that failed.
 */
using System ;
using System.Drawing ;
using System.ComponentModel ;
using System.Windows.Forms ;

namespace _0311CS01
{
	public class frm0311CS01 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtNum1 ;
		private System.Windows.Forms.ComboBox cboTerm ;
		private System.Windows.Forms.TextBox txtNum2 ;
		private System.Windows.Forms.TextBox txtAns ;
		private System.Windows.Forms.Button cmdCalc ;

		/// <summary>
		/// Nothing in this class ever assigns components, so Dispose's null check skips it and only
		/// the base disposal runs.
		/// </summary>
		private System.ComponentModel.Container components = null ;

		public frm0311CS01 ( )
		{
			InitializeComponent ( ) ;
		}

		protected override void Dispose ( bool disposing )
		{
			if ( disposing )
			{
				if ( components  != null )
					components.Dispose ( ) ;
			}
			base.Dispose ( disposing ) ;
		}
		private void InitializeComponent ( )
		{
			this.txtNum1 = new System.Windows.Forms.TextBox ( ) ;
			this.cboTerm = new System.Windows.Forms.ComboBox ( ) ;
			this.txtNum2 = new System.Windows.Forms.TextBox ( ) ;
			this.cmdCalc = new System.Windows.Forms.Button ( ) ;
			this.txtAns = new System.Windows.Forms.TextBox ( ) ;
			// SuspendLayout is paired with ResumeLayout(false) at the end, so layout is not
			// recalculated after every property set.
			this.SuspendLayout ( ) ;
			this.txtNum1.Location = new System.Drawing.Point ( 64 , 8 ) ;
			// MaxLength limits typing to 10 characters, and subNumCheck limits which characters
			// those can be.
			this.txtNum1.MaxLength = 10 ;
			this.txtNum1.Name = "txtNum1" ;
			this.txtNum1.Size = new System.Drawing.Size ( 216 , 19 ) ;
			this.txtNum1.TabIndex = 0 ;
			this.txtNum1.Text = "txtNum1" ;
			this.txtNum1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center ;
			// Both number boxes share these handlers, so each handler works on the control passed
			// in as sender rather than on a named box.
			this.txtNum1.KeyPress += new System.Windows.Forms.KeyPressEventHandler ( this.subNumCheck ) ;
			this.txtNum1.Leave += new System.EventHandler ( this.subLostFocus ) ;
			this.txtNum1.Enter += new System.EventHandler ( this.subGotFocus ) ;
			this.cboTerm.Location = new System.Drawing.Point ( 8 , 32 ) ;
			this.cboTerm.Name = "cboTerm" ;
			this.cboTerm.Size = new System.Drawing.Size ( 48 , 20 ) ;
			this.cboTerm.TabIndex = 1 ;
			this.cboTerm.Text = "comboBox1" ;
			this.cboTerm.Leave += new System.EventHandler ( this.subLostFocus ) ;
			this.cboTerm.Enter += new System.EventHandler ( this.subGotFocus ) ;
			this.txtNum2.Location = new System.Drawing.Point ( 64 , 32 ) ;
			this.txtNum2.MaxLength = 10 ;
			this.txtNum2.Name = "txtNum2" ;
			this.txtNum2.Size = new System.Drawing.Size ( 216 , 19 ) ;
			this.txtNum2.TabIndex = 2 ;
			this.txtNum2.Text = "txtNum2" ;
			this.txtNum2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center ;
			this.txtNum2.KeyPress += new System.Windows.Forms.KeyPressEventHandler ( this.subNumCheck ) ;
			this.txtNum2.Leave += new System.EventHandler ( this.subLostFocus ) ;
			this.txtNum2.Enter += new System.EventHandler ( this.subGotFocus ) ;
			this.cmdCalc.Location = new System.Drawing.Point ( 8 , 56 ) ;
			this.cmdCalc.Name = "cmdCalc" ;
			this.cmdCalc.Size = new System.Drawing.Size ( 272 , 24 ) ;
			this.cmdCalc.TabIndex = 3 ;
			this.cmdCalc.Text = "計算(&C)" ;
			this.cmdCalc.Click += new System.EventHandler ( this.cmdCalc_Click ) ;
			this.txtAns.Location = new System.Drawing.Point ( 64 , 88 ) ;
			this.txtAns.Name = "txtAns" ;
			this.txtAns.ReadOnly = true ;
			this.txtAns.Size = new System.Drawing.Size ( 216 , 19 ) ;
			this.txtAns.TabIndex = 4 ;
			// With TabStop off, Tab moves from the button back to txtNum1 and skips the answer
			// box.
			this.txtAns.TabStop = false ;
			this.txtAns.Text = "txtAns" ;
			this.txtAns.TextAlign = System.Windows.Forms.HorizontalAlignment.Center ;
			this.AutoScaleBaseSize = new System.Drawing.Size ( 5 , 12 ) ;
			this.ClientSize = new System.Drawing.Size ( 288 , 118 ) ;
			this.Controls.Add ( this.txtAns ) ;
			this.Controls.Add ( this.cmdCalc ) ;
			this.Controls.Add ( this.txtNum2 ) ;
			this.Controls.Add ( this.cboTerm ) ;
			this.Controls.Add ( this.txtNum1 ) ;
			this.Name = "frm0311CS01" ;
			this.Text = "C#.NET Form Sample 1" ;
			this.Load += new System.EventHandler ( this.frm0311CS01_Load ) ;
			this.ResumeLayout ( false ) ;
		}
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the thread that runs the message
		/// loop.
		/// </summary>
		[STAThread]
		static void Main ( )
		{
			Application.Run ( new frm0311CS01 ( ) ) ;
		}
		
		private void frm0311CS01_Load ( object sender , System.EventArgs e )
		{
			//--- 演算子の設定 ---
			cboTerm.DropDownStyle = ComboBoxStyle.DropDownList ;
			// BeginUpdate and EndUpdate suppress repainting while the items are added, and Clear
			// keeps the list from doubling if Load runs again.
			cboTerm.BeginUpdate ( ) ;
			cboTerm.Items.Clear ( ) ;
			// These are full-width symbols, and the case labels in cmdCalc_Click must match them
			// character for character.
			cboTerm.Items.Add ( "＋" ) ;
			cboTerm.Items.Add ( "－" ) ;
			cboTerm.Items.Add ( "×" ) ;
			cboTerm.Items.Add ( "÷" ) ;
			cboTerm.EndUpdate ( ) ;
			//--- データのクリア ---
			txtNum1.Text = "" ;
			txtNum2.Text = "" ;
			txtAns.Text = "" ;
		}

		//--- テキスト項目のデータチェック ---
		//      引  数：sender = イベント呼出し元
		//              e      = イベント発生引数
		//      戻り値：なし
		private void subNumCheck ( System.Object sender , System.Windows.Forms.KeyPressEventArgs e )
		{
			// A period is accepted only while the box holds none, so typing '.' into "3.1" is
			// discarded.
			if ( e.KeyChar == '.' )
			{
				if ( ((System.Windows.Forms.TextBox)sender).Text.IndexOf ( '.' ) >= 0 )
					e.Handled = true ;
			}
			else
				if ( ( ! ( ( e.KeyChar >= '0' ) & ( e.KeyChar <= '9' ) ) ) & ( ! ( e.KeyChar == (char)Keys.Back ) ) )
					//Backspace
						e.Handled = true ;
		}

		//--- フォーカス取得ルーチン ---
		//      引  数：sender = イベント呼出し元
		//              e      = イベント発生引数
		//      戻り値：なし
		private void subGotFocus ( System.Object sender , System.EventArgs e )
		{
			((System.Windows.Forms.Control)sender).BackColor = Color.Lime ;
		}

		//--- フォーカス喪失ルーチン ---
		//      引  数：sender = イベント呼出し元
		//              e      = イベント発生引数
		//      戻り値：なし
		private void subLostFocus ( System.Object sender , System.EventArgs e )
		{
			((System.Windows.Forms.Control)sender).BackColor = SystemColors.Info ;
		}

		//--- 計算ルーチン ---
		//      引  数：sender = イベント呼出し元
		//              e      = イベント発生引数
		//      戻り値：なし
		private void cmdCalc_Click ( System.Object sender , System.EventArgs e )
		{
			try
			{
				double dblBuff1 = Convert.ToDouble ( txtNum1.Text ) ;
				try
				{
					double dblBuff2 = Convert.ToDouble ( txtNum2.Text ) ;
					switch ( cboTerm.Text )
					{
						case "＋" :
							txtAns.Text = Convert.ToString ( dblBuff1 + dblBuff2 ) ;
							break;
						
						case "－" :
							txtAns.Text = Convert.ToString ( dblBuff1 - dblBuff2 ) ;
							break;
						
						case "×" :
							txtAns.Text = Convert.ToString ( dblBuff1 * dblBuff2 ) ;
							break;
						
						case "÷" :
							// Double division does not throw, so 5 ÷ 0 shows Infinity and 0 ÷ 0
							// shows NaN.
							txtAns.Text = Convert.ToString ( dblBuff1 / dblBuff2 ) ;
							break;
	
						default :
							// This case is reached when no operator has been selected yet.
							MessageBox.Show ( "演算子を選択してください。" , this.Text , MessageBoxButtons.OK , MessageBoxIcon.Warning ) ;
							break;
					}
				}
				catch
				{
					MessageBox.Show ( "数値を指定してください。" , this.Text , MessageBoxButtons.OK , MessageBoxIcon.Warning ) ;
					txtNum2.Focus ( ) ;
				}
			}
			catch
			{
				MessageBox.Show ( "数値を指定してください。" , this.Text , MessageBoxButtons.OK , MessageBoxIcon.Warning ) ;
				txtNum1.Focus ( ) ;
			}
		}
	}
}
