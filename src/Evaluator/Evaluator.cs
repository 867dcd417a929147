/*
 * Evaluates decimal arithmetic by recursive descent over the expression with its spaces removed.
 * Sum handles + and -, Product handles * and /, and Factor handles unary minus, parentheses and
 * numbers; each advances the shared position iPos. Because Sum calls Product and Product calls
 * Factor, * and / bind tighter than + and -, and operators of equal rank apply left to right.
 */
using System;
using System.Globalization;

namespace Evaluator
{
	/// <summary>Evaluates arithmetic: numbers, + - * /, unary minus and parentheses.</summary>
	public static class Evaluator
	{
		/// <summary>The value of the expression as text ("1+2*(3)" gives "7").</summary>
		public static string EvalToString(string sExpression)
		{
			int iPos = 0;
			// After parsing, iPos must sit at the end; for "1)" it stops at 1, so the ')' is
			// reported.
			decimal dValue = Sum(sExpression.Replace(" ", ""), ref iPos);
			if (iPos != sExpression.Replace(" ", "").Length)
				throw new FormatException("Unexpected '" + sExpression.Replace(" ", "")[iPos] + "' in " + sExpression);
			return dValue.ToString(CultureInfo.InvariantCulture);
		}

		private static decimal Sum(string s, ref int iPos)
		{
			decimal dValue = Product(s, ref iPos);
			while (iPos < s.Length && (s[iPos] == '+' || s[iPos] == '-'))
			{
				char cOp = s[iPos++];
				decimal dRight = Product(s, ref iPos);
				// Left to right: "8-3-2" gives (8-3)-2 = 1.
				dValue = cOp == '+' ? dValue + dRight : dValue - dRight;
			}
			return dValue;
		}

		private static decimal Product(string s, ref int iPos)
		{
			decimal dValue = Factor(s, ref iPos);
			while (iPos < s.Length && (s[iPos] == '*' || s[iPos] == '/'))
			{
				char cOp = s[iPos++];
				decimal dRight = Factor(s, ref iPos);
				// Dividing a decimal by zero throws DivideByZeroException.
				dValue = cOp == '*' ? dValue * dRight : dValue / dRight;
			}
			return dValue;
		}

		private static decimal Factor(string s, ref int iPos)
		{
			if (iPos >= s.Length)
				throw new FormatException("The expression ends too early: " + s);
			if (s[iPos] == '-')
			{
				iPos++;
				// Unary minus recurses into Factor, so "-2*3" is (-2)*3 and "--2" is 2.
				return -Factor(s, ref iPos);
			}
			if (s[iPos] == '(')
			{
				iPos++;
				decimal dValue = Sum(s, ref iPos);
				if (iPos >= s.Length || s[iPos] != ')')
					throw new FormatException("A ')' is missing in " + s);
				iPos++;
				return dValue;
			}
			int iStart = iPos;
			while (iPos < s.Length && (char.IsDigit(s[iPos]) || s[iPos] == '.'))
				iPos++;
			if (iStart == iPos)
				throw new FormatException("A number is expected at '" + s.Substring(iPos) + "'");
			// Digits and dots are gathered without checking their form, so "1.2.3" reaches
			// decimal.Parse and fails there with a FormatException.
			return decimal.Parse(s.Substring(iStart, iPos - iStart), CultureInfo.InvariantCulture);
		}
	}
}
