/*
 * Exercises three calculator forms and the cls0311CS04 calculation class with xUnit. Each form
 * test creates and shows a form, finds its controls by name and fires their events by invoking
 * protected On* methods through reflection. The Calculate helper captures the message boxes that
 * the calculate button raises by reading and closing them from a timer. Parallel test runs are
 * turned off because the tests share Application.OpenForms and the thread culture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using _0311CS04;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CalculatorTests
{
	/// <summary>
	/// Expected message box texts for a bad number and for a missing operator.
	/// </summary>
	const string NumberWarning = "数値を指定してください。";
	const string OperatorWarning = "演算子を選択してください。";

	public static TheoryData<Type> Forms => new TheoryData<Type>
	{
		typeof(_0311CS01.frm0311CS01), typeof(_0311CS02.frm0311CS02), typeof(_0311CS03.frm0311CS03)
	};

	public CalculatorTests()
	{
		// With the invariant culture, "7.5" parses with a dot and 18.75 formats as "18.75"
		// whatever the machine's locale.
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
	}

	static Form Open(Type type)
	{
		var form = (Form)Activator.CreateInstance(type);
		form.Show();
		return form;
	}

	static Control Field(Form form, string name) => form.Controls[name];

	/// <summary>
	/// Calling Control.OnKeyPress, OnEnter or OnLeave raises the event to the form's handlers
	/// without real keyboard or focus input, so the test can read e.Handled afterwards.
	/// </summary>
	static void Raise(Control control, string method, EventArgs e) =>
		typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

	// Clicks 計算(C) and closes each message box the click shows, returning their texts.
	static List<string> Calculate(Form form, string num1, string num2, int term)
	{
		Field(form, "txtNum1").Text = num1;
		Field(form, "txtNum2").Text = num2;
		((ComboBox)Field(form, "cboTerm")).SelectedIndex = term;
		var shown = new List<string>();
		// PerformClick blocks while a modal message box is open, so the timer's ticks run inside
		// that box's message loop. Each tick reads one box's non-public msgbox_text field and
		// closes it, and the click then returns.
		using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
		{
			timer.Tick += (s, e) =>
			{
				foreach (Form box in Application.OpenForms)
					if (box != form)
					{
						shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
						box.Close();
						return;
					}
			};
			timer.Start();
			((Button)Field(form, "cmdCalc")).PerformClick();
		}
		return shown;
	}

	[Theory]
	[MemberData(nameof(Forms))]
	public void FormCalculatesEachOperator(Type type)
	{
		using (var form = Open(type))
		{
			// The inputs 7.5 and 2.5 give 10, 5, 18.75 and 3, so combo indices 0 to 3 must be add,
			// subtract, multiply and divide in that order. The empty list means no warning was
			// shown.
			string[] expected = { "10", "5", "18.75", "3" };
			for (int term = 0; term < 4; term++)
			{
				Assert.Empty(Calculate(form, "7.5", "2.5", term));
				Assert.Equal(expected[term], Field(form, "txtAns").Text);
			}
		}
	}

	[Theory]
	[InlineData("7.5", "2.5", "＋", 10, 0)]
	[InlineData("7.5", "2.5", "－", 5, 0)]
	[InlineData("7.5", "2.5", "×", 18.75, 0)]
	[InlineData("7.5", "2.5", "÷", 3, 0)]
	[InlineData("x", "2.5", "＋", 0, 1)]
	[InlineData("7.5", ".", "＋", 0, 2)]
	[InlineData("7.5", "2.5", "+", 0, 3)]
	public void LibraryCalculatesOrRaisesErrorCode(string num1, string num2, string term, double expected, int code)
	{
		var calc = new cls0311CS04();
		var codes = new List<int>();
		// Error 1 flags a bad first number, 2 a bad second number, and 3 an unknown operator. The
		// ASCII "+" counts as unknown because only the full-width "＋" is accepted. The result is 0
		// whenever an error is raised.
		calc.pevtError += (error, message) => codes.Add(error);
		Assert.Equal(expected, calc.pdblCalc(num1, num2, term));
		Assert.Equal(code == 0 ? new int[0] : new[] { code }, codes);
		// With no handler subscribed, an error is still not thrown.
		Assert.Equal(expected, new cls0311CS04().pdblCalc(num1, num2, term));
	}

	// focus: the field that must hold focus afterwards, or null where the form moves none.
	[Theory]
	[InlineData(typeof(_0311CS01.frm0311CS01), ".", "2", 0, NumberWarning, "txtNum1", "")]
	[InlineData(typeof(_0311CS01.frm0311CS01), "1", "", 0, NumberWarning, "txtNum2", "")]
	[InlineData(typeof(_0311CS01.frm0311CS01), "1", "2", -1, OperatorWarning, null, "")]
	[InlineData(typeof(_0311CS02.frm0311CS02), "", "2", 0, NumberWarning, "txtNum1", "")]
	[InlineData(typeof(_0311CS02.frm0311CS02), "1", ".", 0, NumberWarning, "txtNum2", "")]
	[InlineData(typeof(_0311CS02.frm0311CS02), "1", "2", -1, OperatorWarning, null, "0")]
	[InlineData(typeof(_0311CS03.frm0311CS03), ".", "2", 0, NumberWarning, null, "0")]
	[InlineData(typeof(_0311CS03.frm0311CS03), "1", "", 0, NumberWarning, null, "0")]
	[InlineData(typeof(_0311CS03.frm0311CS03), "1", "2", -1, OperatorWarning, null, "0")]
	public void FormWarnsOnBadInput(Type type, string num1, string num2, int term, string warning, string focus, string answer)
	{
		using (var form = Open(type))
		{
			// Focus starts on the other text box, so a move to the expected field is visible. When
			// focus is null, the start field must keep focus. The answer column holds what each
			// form leaves in txtAns, which is "" or "0" depending on the form.
			var start = Field(form, focus == "txtNum1" ? "txtNum2" : "txtNum1");
			start.Focus();
			Assert.Equal(new[] { warning }, Calculate(form, num1, num2, term));
			Assert.Equal(answer, Field(form, "txtAns").Text);
			Assert.Same(focus == null ? start : Field(form, focus), form.ActiveControl);
		}
	}

	[Theory]
	[MemberData(nameof(Forms))]
	public void FormFiltersKeys(Type type)
	{
		using (var form = Open(type))
			foreach (var name in new[] { "txtNum1", "txtNum2" })
			{
				var box = Field(form, name);
				box.Text = "1";
				foreach (var key in new[] { '5', '\b', 'a', '.' })
				{
					var e = new KeyPressEventArgs(key);
					Raise(box, "OnKeyPress", e);
					// Digits, backspace and a first decimal point are accepted; only the letter is
					// rejected.
					Assert.Equal(key == 'a', e.Handled);
				}
				// A second decimal point is rejected once the text already contains one.
				box.Text = "1.5";
				var second = new KeyPressEventArgs('.');
				Raise(box, "OnKeyPress", second);
				Assert.True(second.Handled);
			}
	}

	[Theory]
	[MemberData(nameof(Forms))]
	public void FormColoursFocusedField(Type type)
	{
		using (var form = Open(type))
			foreach (var name in new[] { "txtNum1", "cboTerm", "txtNum2" })
			{
				var control = Field(form, name);
				Raise(control, "OnEnter", EventArgs.Empty);
				// Entering a field turns it lime, and leaving it restores SystemColors.Info, for
				// both text boxes and the combo box.
				Assert.Equal(Color.Lime, control.BackColor);
				Raise(control, "OnLeave", EventArgs.Empty);
				Assert.Equal(SystemColors.Info, control.BackColor);
			}
	}
}
