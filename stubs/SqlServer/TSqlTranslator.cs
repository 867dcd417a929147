// Stands in for SQL Server: rewrites the T-SQL that the program sends into MariaDB's dialect, so that
// the given SQL runs unchanged on MariaDB (see SqlServerCommand, which calls it before every execution).
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServer
{
	/// <summary>
	/// T-SQL to MariaDB: N'..' literals, [..] and ".." names, comments ("--AND" too), a number run into a
	/// keyword ("1INNER"), several statements in one string without ';', IF [NOT] EXISTS .. BEGIN .. END
	/// ELSE .., "alias = expr" in a select list, TOP n, '+' joining strings, CONVERT(type, x),
	/// CAST(x AS nvarchar) and the functions ISNULL, GETDATE, GETUTCDATE, LEN, CHARINDEX.
	/// </summary>
	public static class TSqlTranslator
	{
		enum Kind { Word, Quoted, Str, Num, Op, Group }

		class Node
		{
			public Kind Kind;
			public string Text;
			public string Pre = "";
			public List<Node> Children;
			public string ClosePre = "";
			public bool Closed;
		}

		static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "AS", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER",
			"FULL", "CROSS", "CASE", "WHEN", "THEN", "ELSE", "END", "IN", "IS", "LIKE", "BETWEEN", "UNION", "ALL",
			"DISTINCT", "ORDER", "GROUP", "BY", "HAVING", "INSERT", "INTO", "VALUES", "UPDATE", "SET", "DELETE",
			"EXISTS", "ASC", "DESC", "TOP", "IF", "BEGIN", "WITH", "EXCEPT", "INTERSECT", "ESCAPE"
		};

		static readonly HashSet<string> ClauseWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"FROM", "INTO", "WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT"
		};

		static readonly Dictionary<string, string> Functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "ISNULL", "IFNULL" }, { "GETDATE", "NOW" }, { "GETUTCDATE", "UTC_TIMESTAMP" }, { "LEN", "CHAR_LENGTH" },
			{ "CHARINDEX", "LOCATE" }, { "COUNT", "COUNT" }, { "SUM", "SUM" }, { "MAX", "MAX" }, { "MIN", "MIN" },
			{ "AVG", "AVG" }, { "COALESCE", "COALESCE" }
		};

		/// <summary>The MariaDB text for a T-SQL text; several statements come back joined by ';'.</summary>
		public static string Translate(string sSql)
		{
			if (string.IsNullOrWhiteSpace(sSql)) return sSql;
			try
			{
				return TranslateText(sSql);
			}
			catch (Exception)
			{
				// Text this reading cannot follow goes to the server as it is, which reports what is wrong.
				return sSql;
			}
		}

		static string TranslateText(string sSql)
		{
			List<Node> oTokens = Tokenize(sSql);
			int iPos = 0;
			List<Node> oNodes = Tree(oTokens, ref iPos);
			List<string> oStatements = new List<string>();
			int i = 0;
			while (i < oNodes.Count)
			{
				if (IsOp(oNodes[i], ";")) { i++; continue; }
				StringBuilder sb = new StringBuilder();
				Statement(oNodes, ref i, oNodes.Count, sb);
				oStatements.Add(sb.ToString().Trim());
			}
			return string.Join(";\n", oStatements);
		}

		// ---- tokens ----

		static List<Node> Tokenize(string s)
		{
			List<Node> oList = new List<Node>();
			StringBuilder sbPre = new StringBuilder();
			int i = 0, n = s.Length;
			while (i < n)
			{
				char c = s[i];
				if (char.IsWhiteSpace(c)) { sbPre.Append(c); i++; continue; }
				if (c == '-' && i + 1 < n && s[i + 1] == '-')
				{
					while (i < n && s[i] != '\n') i++;
					sbPre.Append(' ');
					continue;
				}
				if (c == '/' && i + 1 < n && s[i + 1] == '*')
				{
					int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
					i = e < 0 ? n : e + 2;
					sbPre.Append(' ');
					continue;
				}
				Node t = new Node { Pre = sbPre.ToString() };
				sbPre.Clear();
				int j = i + 1;
				if ((c == 'N' || c == 'n') && j < n && s[j] == '\'')
				{
					i++; c = '\''; j = i + 1;
				}
				if (c == '\'')
				{
					while (j < n && !(s[j] == '\'' && (j + 1 >= n || s[j + 1] != '\''))) j += s[j] == '\'' ? 2 : 1;
					t.Kind = Kind.Str; t.Text = s.Substring(i, Math.Min(j + 1, n) - i);
					// An unclosed string literal gets a closing quote added, where SQL Server
					// refuses the text for an unclosed quotation mark.
					if (j >= n) t.Text += "'";
					i = j + 1;
				}
				else if (c == '[' || c == '"' || c == '`')
				{
					char cEnd = c == '[' ? ']' : c;
					StringBuilder sbName = new StringBuilder();
					while (j < n && !(s[j] == cEnd && (j + 1 >= n || s[j + 1] != cEnd)))
					{
						if (s[j] == cEnd) j++;
						sbName.Append(s[j]); j++;
					}
					t.Kind = Kind.Quoted; t.Text = "`" + sbName.ToString().Replace("`", "``") + "`";
					i = j + 1;
				}
				else if (char.IsDigit(c) || (c == '.' && j < n && char.IsDigit(s[j])))
				{
					if (c == '0' && j < n && (s[j] == 'x' || s[j] == 'X'))
						for (j++; j < n && Uri.IsHexDigit(s[j]); j++) { }
					else
					{
						while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
						if (j + 1 < n && (s[j] == 'e' || s[j] == 'E') && (char.IsDigit(s[j + 1])
							|| ((s[j + 1] == '+' || s[j + 1] == '-') && j + 2 < n && char.IsDigit(s[j + 2]))))
							for (j += 2; j < n && char.IsDigit(s[j]); j++) { }
					}
					t.Kind = Kind.Num; t.Text = s.Substring(i, j - i);
					i = j;
				}
				else if (IsWordChar(c))
				{
					while (j < n && IsWordChar(s[j])) j++;
					t.Kind = Kind.Word; t.Text = s.Substring(i, j - i);
					i = j;
				}
				else
				{
					string sTwo = j < n ? s.Substring(i, 2) : "";
					if (sTwo == "<>" || sTwo == "<=" || sTwo == ">=" || sTwo == "!=" || sTwo == "!<" || sTwo == "!>") j++;
					t.Kind = Kind.Op; t.Text = s.Substring(i, j - i);
					i = j;
				}
				oList.Add(t);
			}
			return oList;
		}

		static bool IsWordChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';
		}

		static List<Node> Tree(List<Node> oTokens, ref int iPos)
		{
			List<Node> oList = new List<Node>();
			while (iPos < oTokens.Count)
			{
				Node t = oTokens[iPos++];
				if (IsOp(t, ")")) { iPos--; break; }
				if (IsOp(t, "("))
				{
					Node g = new Node { Kind = Kind.Group, Pre = t.Pre, Text = "(" };
					g.Children = Tree(oTokens, ref iPos);
					if (iPos < oTokens.Count) { g.ClosePre = oTokens[iPos].Pre; g.Closed = true; iPos++; }
					oList.Add(g);
				}
				else oList.Add(t);
			}
			return oList;
		}

		static bool IsOp(Node t, string s) { return t.Kind == Kind.Op && t.Text == s; }
		static bool IsWord(Node t, string s) { return t.Kind == Kind.Word && string.Equals(t.Text, s, StringComparison.OrdinalIgnoreCase); }
		static bool IsWordIn(Node t, params string[] a) { foreach (string s in a) if (IsWord(t, s)) return true; return false; }

		// ---- output ----

		static void Put(StringBuilder sb, string sPre, string sText)
		{
			if (sPre.Length == 0 && sb.Length > 0 && sText.Length > 0 && Wordy(sb[sb.Length - 1]) && Wordy(sText[0]))
				sPre = " ";
			sb.Append(sPre).Append(sText);
		}

		static bool Wordy(char c) { return IsWordChar(c) || c == '\'' || c == '`'; }

		// ---- statements ----

		static void Statement(List<Node> n, ref int i, int iEnd, StringBuilder sb)
		{
			if (IsWord(n[i], "IF"))
			{
				Put(sb, n[i].Pre, "IF");
				int c = ++i;
				while (c < iEnd && !IsWord(n[c], "BEGIN") && !(c > i && StartsStatement(n[c]))) c++;
				Expr(n, i, c, sb);
				i = c;
				Put(sb, " ", "THEN");
				BlockOrStatement(n, ref i, iEnd, sb);
				if (i < iEnd && IsWord(n[i], "ELSE"))
				{
					Put(sb, " ", "ELSE");
					i++;
					BlockOrStatement(n, ref i, iEnd, sb);
				}
				Put(sb, " ", "END IF");
				return;
			}
			if (IsWord(n[i], "BEGIN"))
			{
				Put(sb, n[i].Pre, "BEGIN NOT ATOMIC");
				BlockOrStatement(n, ref i, iEnd, sb);
				Put(sb, " ", "END");
				return;
			}
			int j = SimpleEnd(n, i, iEnd);
			if (IsWordIn(n[i], "ELSE", "END")) j = i + 1;
			Expr(n, i, j, sb);
			i = j;
		}

		static void BlockOrStatement(List<Node> n, ref int i, int iEnd, StringBuilder sb)
		{
			if (i >= iEnd) return;
			if (IsWord(n[i], "BEGIN"))
			{
				i++;
				while (i < iEnd && !IsWord(n[i], "END"))
				{
					if (IsOp(n[i], ";")) { i++; continue; }
					Statement(n, ref i, iEnd, sb);
					sb.Append(';');
				}
				if (i < iEnd) i++;
				return;
			}
			Statement(n, ref i, iEnd, sb);
			sb.Append(';');
			if (i < iEnd && IsOp(n[i], ";")) i++;
		}

		static bool StartsStatement(Node t)
		{
			return IsWordIn(t, "INSERT", "UPDATE", "DELETE", "SELECT", "IF", "BEGIN");
		}

		/// <summary>Where a statement without ';' ends: at the next INSERT, UPDATE (not "KEY UPDATE", "FOR UPDATE"), DELETE
		/// or IF, at a SELECT that is neither a UNION member nor an INSERT's source, or at an ELSE / END that no CASE opened.</summary>
		static int SimpleEnd(List<Node> n, int i, int iEnd)
		{
			bool bInsertSource = IsWord(n[i], "INSERT");
			int iCase = IsWord(n[i], "CASE") ? 1 : 0;
			int j = i + 1;
			for (; j < iEnd; j++)
			{
				Node t = n[j];
				if (IsOp(t, ";")) break;
				if (t.Kind != Kind.Word) continue;
				if (IsWord(t, "CASE")) iCase++;
				else if (IsWord(t, "END")) { if (iCase == 0) break; iCase--; }
				else if (IsWord(t, "ELSE")) { if (iCase == 0) break; }
				else if (IsWordIn(t, "INSERT", "UPDATE", "DELETE", "IF") && !IsWordIn(n[j - 1], "KEY", "FOR")) break;
				else if (IsWord(t, "VALUES")) bInsertSource = false;
				else if (IsWord(t, "SELECT"))
				{
					if (IsWordIn(n[j - 1], "UNION", "ALL", "EXCEPT", "INTERSECT")) continue;
					if (bInsertSource) { bInsertSource = false; continue; }
					break;
				}
			}
			return j;
		}

		// ---- expressions ----

		static void Expr(List<Node> n, int iFrom, int iTo, StringBuilder sb)
		{
			string sLimit = null;
			int i = iFrom;
			while (i < iTo)
			{
				if (IsWord(n[i], "SELECT")) { i = SelectList(n, i, iTo, sb, ref sLimit); continue; }
				int e = Operand(n, i, iTo);
				if (e == i) { Term(n, i, i + 1, sb); i++; continue; }
				List<int[]> oOps = new List<int[]> { new[] { i, e } };
				int k = e;
				while (k < iTo && IsOp(n[k], "+"))
				{
					int e2 = Operand(n, k + 1, iTo);
					if (e2 == k + 1) break;
					oOps.Add(new[] { k + 1, e2 });
					k = e2;
				}
				// Only a chain holding a string literal or a CAST/CONVERT to a character type
				// becomes CONCAT; two text columns joined by '+' stay '+', which MariaDB takes as
				// numeric addition, where SQL Server joins the strings.
				if (oOps.Count > 1 && oOps.Exists(o => IsString(n, o[0], o[1])))
				{
					Put(sb, n[i].Pre, "CONCAT(");
					for (int o = 0; o < oOps.Count; o++)
					{
						if (o > 0) sb.Append(',');
						StringBuilder sbOp = new StringBuilder();
						Term(n, oOps[o][0], oOps[o][1], sbOp);
						sb.Append(sbOp.ToString().Trim());
					}
					sb.Append(')');
					i = k;
					continue;
				}
				Term(n, i, e, sb);
				i = e;
			}
			if (sLimit != null) Put(sb, " ", "LIMIT " + sLimit);
		}

		/// <summary>The end of the operand that starts at i (a name, a.b, a call f(..), a literal or (..)); i when none starts there.</summary>
		static int Operand(List<Node> n, int i, int iTo)
		{
			if (i >= iTo) return i;
			Node t = n[i];
			if (t.Kind == Kind.Str || t.Kind == Kind.Num || t.Kind == Kind.Group) return i + 1;
			if (t.Kind == Kind.Quoted || (t.Kind == Kind.Word && !Keywords.Contains(t.Text)))
			{
				int j = i + 1;
				while (j + 1 < iTo && IsOp(n[j], ".") && (n[j + 1].Kind == Kind.Word || n[j + 1].Kind == Kind.Quoted || IsOp(n[j + 1], "*"))) j += 2;
				if (j < iTo && n[j].Kind == Kind.Group && t.Kind == Kind.Word) j++;
				return j;
			}
			return i;
		}

		static bool IsString(List<Node> n, int i, int e)
		{
			if (e - i == 1 && n[i].Kind == Kind.Str) return true;
			string[] a = e - i == 2 && n[i + 1].Kind == Kind.Group ? CastOrConvert(n[i], n[i + 1].Children) : null;
			return a != null && MapType(a[1]).StartsWith("CHAR", StringComparison.Ordinal);
		}

		static void Term(List<Node> n, int i, int e, StringBuilder sb)
		{
			for (; i < e; i++)
			{
				Node t = n[i];
				if (t.Kind == Kind.Word && i + 1 < e && n[i + 1].Kind == Kind.Group)
				{
					string[] a = CastOrConvert(t, n[i + 1].Children);
					if (a != null)
					{
						Put(sb, t.Pre, "CAST(" + a[0] + " AS " + MapType(a[1]) + ")");
						i++;
						continue;
					}
					string sName;
					if (Functions.TryGetValue(t.Text, out sName))
					{
						// LEN becomes CHAR_LENGTH, which counts trailing spaces that SQL Server's
						// LEN leaves out.
						Put(sb, t.Pre, sName == t.Text.ToUpperInvariant() ? t.Text : sName);
						Group(n[i + 1], sb, "");
						i++;
						continue;
					}
				}
				if (t.Kind == Kind.Group) Group(t, sb, t.Pre);
				else Put(sb, t.Pre, t.Text);
			}
		}

		static void Group(Node g, StringBuilder sb, string sPre)
		{
			Put(sb, sPre, "(");
			Expr(g.Children, 0, g.Children.Count, sb);
			if (g.Closed) sb.Append(g.ClosePre).Append(')');
		}

		/// <summary>{ expression (translated), type } of CONVERT(type, x[, style]) or CAST(x AS type); null for anything else.</summary>
		static string[] CastOrConvert(Node oName, List<Node> a)
		{
			int iExpr, iExprEnd, iType, iTypeEnd;
			if (IsWord(oName, "CAST"))
			{
				int iAs = a.FindLastIndex(t => IsWord(t, "AS"));
				if (iAs < 0) return null;
				iExpr = 0; iExprEnd = iAs; iType = iAs + 1; iTypeEnd = a.Count;
			}
			else if (IsWord(oName, "CONVERT"))
			{
				int c = a.FindIndex(t => IsOp(t, ","));
				if (c < 0) return null;
				int c2 = a.FindIndex(c + 1, t => IsOp(t, ","));
				// A third CONVERT argument, the style, is dropped, so CONVERT(varchar, d, 104)
				// gives MariaDB's default text for d, not the format SQL Server would apply for
				// that style.
				iType = 0; iTypeEnd = c; iExpr = c + 1; iExprEnd = c2 < 0 ? a.Count : c2;
			}
			else return null;
			StringBuilder sb = new StringBuilder();
			Expr(a, iExpr, iExprEnd, sb);
			return new[] { sb.ToString().Trim(), Raw(a, iType, iTypeEnd) };
		}

		static string Raw(List<Node> a, int i, int e)
		{
			StringBuilder sb = new StringBuilder();
			for (; i < e; i++)
			{
				if (a[i].Kind == Kind.Group) sb.Append('(').Append(Raw(a[i].Children, 0, a[i].Children.Count)).Append(')');
				else Put(sb, a[i].Pre, a[i].Text);
			}
			return sb.ToString().Trim();
		}

		/// <summary>The MariaDB CAST target for a T-SQL type name.</summary>
		static string MapType(string sType)
		{
			sType = (sType ?? "").Replace(" ", "");
			int p = sType.IndexOf('(');
			string sBase = (p < 0 ? sType : sType.Substring(0, p)).ToUpperInvariant().Trim('`');
			string sArgs = p < 0 ? "" : sType.Substring(p);
			switch (sBase)
			{
				case "INT": case "INTEGER": case "BIGINT": case "SMALLINT": case "TINYINT": return "SIGNED";
				// CAST(5 AS BIT) gives 5 here, where SQL Server turns any nonzero value into 1.
				case "BIT": return "UNSIGNED";
				case "NVARCHAR": case "VARCHAR": case "NCHAR": case "CHAR": case "NTEXT": case "TEXT": case "SYSNAME":
					// A character type without a length becomes CHAR with none, so nothing is cut,
					// where SQL Server's CAST and CONVERT cut to 30 characters when no length is
					// given.
					return sArgs.Length == 0 || sArgs.ToUpperInvariant().Contains("MAX") ? "CHAR" : "CHAR" + sArgs;
				case "DATETIME": case "DATETIME2": case "SMALLDATETIME": return "DATETIME";
				case "FLOAT": case "REAL": return "DOUBLE";
				case "MONEY": case "SMALLMONEY": return "DECIMAL(19,4)";
				case "NUMERIC": return "DECIMAL" + sArgs;
				case "UNIQUEIDENTIFIER": return "CHAR(36)";
				default: return sBase + sArgs;
			}
		}

		/// <summary>SELECT [DISTINCT|ALL] [TOP n] items: "alias = expr" items become "expr AS alias"; TOP n becomes
		/// LIMIT n at the end of the enclosing statement or parenthesis. Returns where the select list ends.</summary>
		static int SelectList(List<Node> n, int i, int iTo, StringBuilder sb, ref string sLimit)
		{
			Put(sb, n[i].Pre, n[i].Text);
			i++;
			if (i < iTo && IsWordIn(n[i], "DISTINCT", "ALL")) { Put(sb, n[i].Pre, n[i].Text); i++; }
			if (i + 1 < iTo && IsWord(n[i], "TOP"))
			{
				Node t = n[i + 1];
				sLimit = t.Kind == Kind.Group ? Raw(t.Children, 0, t.Children.Count) : t.Text;
				i += 2;
				// PERCENT is dropped, so TOP 10 PERCENT becomes LIMIT 10, ten rows, where SQL
				// Server returns ten percent of the rows.
				if (i < iTo && IsWord(n[i], "PERCENT")) i++;
			}
			int iStart = i;
			while (true)
			{
				int j = iStart;
				while (j < iTo && !IsOp(n[j], ",") && !(n[j].Kind == Kind.Word && ClauseWords.Contains(n[j].Text))) j++;
				if (j - iStart >= 3 && IsOp(n[iStart + 1], "=")
					&& (n[iStart].Kind == Kind.Quoted || (n[iStart].Kind == Kind.Word && !n[iStart].Text.StartsWith("@") && !Keywords.Contains(n[iStart].Text))))
				{
					StringBuilder sbExpr = new StringBuilder();
					Expr(n, iStart + 2, j, sbExpr);
					Put(sb, n[iStart].Pre, sbExpr.ToString().Trim());
					Put(sb, " ", "AS " + n[iStart].Text);
				}
				else Expr(n, iStart, j, sb);
				if (j < iTo && IsOp(n[j], ",")) { Put(sb, n[j].Pre, ","); iStart = j + 1; continue; }
				return j;
			}
		}
	}
}
