/*
 * Turns raw monitor values into display strings using a multiply, divide and decimal-places
 * formula given as text of the form multi/div:dec. Set parses and checks the formula, SetMinus
 * chooses whether integer input is read as signed or unsigned 16-bit, and ToDisp applies it. Every
 * failure surfaces as an ArgumentException with one fixed message.
 */
using System;
using System.Text.RegularExpressions;


// 変換式クラス
	[Serializable]
	public class ConversionFormula
	{
		#region メンバ変数

		// 除数
		private int division;
		// 乗数
		private int multiplication;
		// 小数点以下桁数
		private int decimalPoint;
		// 値をマイナスに変換するかどうか(ループバックコネクタのオペレション確認用)
		private bool isMinus;

		#endregion


		#region コンストラクタ

		// コンストラクタ
		public ConversionFormula()
		{
			// Until Set is called multiplication is 0, so every ToDisp result is zero.
			this.division = 1;
			this.multiplication = 0;
			this.decimalPoint = 0;
			this.isMinus = false;
		}

		#endregion


		#region メンバ関数

		// 値部分を表示形式に変換
		public string ToDisp(int value)
		{
			double unitValue = 0;

			// 変換するアナログ信号が符号付きか？
			if (this.isMinus)
			{
				// Only the low 16 bits are used: 0xFFFF becomes -1 here and 65535 in the unsigned
				// branch.
				Int16 signedValue = (Int16)value;
				unitValue = signedValue;
			}
			else
			{
				UInt16 unsignedValue = (UInt16)value;
				unitValue = unsignedValue;
			}

			string point_string = ToDisp(unitValue);

			return point_string;
		}


		// 2012.7.5 クイックトレースデータ対応
		// 値部分を表示形式に変換(double版)
		public string ToDisp(double value)
		{
			string str_format = null;
			try
			{
				// 割り算のエラー
				if (this.division == 0)
				{
					throw new ArgumentException();
				}
				// 値算出
				double pointValue = value * multiplication / division;
				// 変換フォーマット設定
				str_format = string.Format("F{0}", decimalPoint);
				return pointValue.ToString(str_format);
			}
			catch (Exception)
			{
				throw new ArgumentException("INIファイルのConversionFormulaの値が不正です。");
			}
		}


		// 変換式文字列をセットする
		public void Set(string iniData)
		{
			Match match = null;
			try
			{
				// The pattern is not anchored, so the first multi/div:dec found anywhere in the
				// text is used. With no match the groups are empty and int.Parse throws, which
				// becomes the ArgumentException below.
				Regex regex = new Regex(@"(?<multi>[0-9]+)/(?<div>[0-9]+):(?<dec>[0-9]+)");
				match = regex.Match(iniData);

				this.division = int.Parse(match.Groups["div"].Value);
				this.multiplication = int.Parse(match.Groups["multi"].Value);
				this.decimalPoint = int.Parse(match.Groups["dec"].Value);

				// 割り算のエラーが発生するような値だったら、例外
				// つまりその算出方法が不正な場合
				if (this.division == 0 ||
					this.decimalPoint < 0 || decimalPoint > 99)
				{
					throw new ArgumentException();
				}
			}
			catch (Exception)
			{
				throw new ArgumentException("INIファイルのConversionFormulaの値が不正です。");
			}
		}


		// 値をマイナスに変換するのかどうかを設定
		public void SetMinus(bool isMinus)
		{
			this.isMinus = isMinus;
		}

		#endregion


		#region プロパティ

		// 除数
		public int Division
		{
			get { return this.division; }
			set { this.division = value; }
		}


		// 乗数
		public int Multiplication
		{
			get { return this.multiplication; }
			set { this.multiplication = value; }
		}


		// 小数点以下桁数
		public int Decimal
		{
			get { return this.decimalPoint; }
			set { this.decimalPoint = value; }
		}

		#endregion
	}
