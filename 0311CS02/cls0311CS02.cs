using System.ComponentModel;

namespace _0311CS02 {
	/// <summary>
	/// cls0311CS02 の概要の説明です。
	/// </summary>
	public class cls0311CS02 : System.ComponentModel.Component {
		private System.ComponentModel.Container components = null;

		public cls0311CS02(System.ComponentModel.IContainer container) {
			///
			/// Windows.Forms クラス コンポジション デザイナ サポートに必要です。
			///
			container.Add(this);
			InitializeComponent();
		}

		public cls0311CS02() {
			///
			/// Windows.Forms クラス コンポジション デザイナ サポートに必要です。
			///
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


		#region コンポーネント デザイナで生成されたコード 
		///
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		///
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Returns 0 when the operator is not one of the four symbols, after warning the user, so a
		/// caller cannot tell that case from a real zero result.
		/// </summary>
		public double pdblCalc(double vdblNum1, double vdblNum2, string vstrTerm) {
			double dblResult = 0;
			// результат от 2 вводимых чисел. вводим знак, получаем результат
			
			switch (vstrTerm) // смотрим какой знак получился
			{
				// The case labels are full-width characters and must match exactly the items the
				// form adds to its operator list.
				case "＋": 
				{
					dblResult = vdblNum1 + vdblNum2;
					break;
				}  
					
				case "－":
				{
					dblResult = vdblNum1 - vdblNum2;
					break;
				}
					
				case "×":
				{
					dblResult = vdblNum1 * vdblNum2;
					break;
				}
				case "÷":
				{
					// Double division does not throw on a zero divisor; 5 ÷ 0 gives infinity and 0
					// ÷ 0 gives NaN.
					dblResult = vdblNum1 / vdblNum2;
					break;
				}
				default :
				{
					System.Windows.Forms.MessageBox.Show("演算子を選択してください。", "", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Warning);
					break;
				}
			}	
			return dblResult;
		}			
		
	}
}
