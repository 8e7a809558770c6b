/*
 * Evaluates arithmetic and boolean formulas at run time. It wraps the formula in generated C#
 * source, compiles that source in memory with the CodeDOM C# provider and calls the resulting
 * static method through reflection. A VariableCollection turns each variable's sign in the formula
 * into its name, declares those names as locals, and passes their values as method parameters
 * ordered by paraName. Compiled results are kept in a static dictionary keyed by result type,
 * parameter list and parsed expression, so repeated calls with the same key skip compilation.
 * Separate helpers check a formula's operators, decimal points and bracket pairing without
 * compiling it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;

namespace BelviFen.UI.PayAlgorithm
{
    /// <summary>
    /// 字符串运算器
    /// </summary>
    public class DynamicCompiler
    {
        #region 私有
        /// <summary>
        /// The namespace and class names must match between the source built in
        /// CombinationCode/CombinationCodeLogical and the type lookup in Running; METHODNAME is
        /// only a prefix and fallback, because generated methods get a tick suffix.
        /// </summary>
        private const string NAMESPACE = "BelviFen.UI.PayAlgorithm";
        private const string CLASSNAME = "ExpressionCompiler";
        private const string METHODNAME = "DoCalculate";

        /// <summary>
        /// 公式表达式运动代码组合
        /// </summary>
        /// <param name="variables">变量</param>
        /// <param name="expression">公式表达式</param>
        /// <param name="withParams">是否组合参数</param>
        /// <returns>组合后的运行代码 参数名+代码</returns>
        private static Tuple<string, string> CombinationCode(VariableCollection variables, string expression, bool withParams = false)
        {
            // With no collection, no declarations or parameters are emitted and the expression is
            // used as given; otherwise each variable's sign in the expression is replaced by its
            // name.
            var variableCode = (variables == null) ? string.Empty : variables.ToCodeString(withParams);
            string paramString = (variables == null) ? string.Empty : variables.ToParameterString();
            expression = (variables == null) ? expression : variables.ParseExpression(expression);

            // The cast makes every formula return double, but integer-only parts are still
            // evaluated as integers first, so "1/2" gives 0 and then 0.0.
            var expCode = " return (double)(" + expression + ");";
            // The name is "DoCalculate_" followed by the current tick count; this exact name is
            // returned because Running must invoke it later.
            string methodName = string.Format("{0}_{1}", METHODNAME, DateTime.Now.Ticks);
            // With withParams true the method takes the sorted paraName parameters, and its body
            // first declares each variable as a local assigned from its parameter, then returns
            // the cast expression.
            string code = "using System;\r\n" +
                string.Format("namespace {0}\r\n", NAMESPACE) +
                "{\r\n" +
                   string.Format("public class {0}\r\n", CLASSNAME) +
                   "{\r\n" +
                        string.Format("public static double {0}({1})\r\n", methodName, (withParams) ? paramString : string.Empty) +
                        "{\r\n" +
                            variableCode +
                            expCode +";\r\n}\r\n}\r\n}\r\n";
            // Item1 is the generated method name and Item2 the full source; callers cache the name
            // with the compile results because it can't be recovered from them later.
            return new Tuple<string, string>(methodName, code);
        }

        /// <summary>
        /// 逻辑表达式运动代码组合
        /// </summary>
        /// <param name="variables">变量</param>
        /// <param name="expression">公式表达式</param>
        /// <param name="withParams">是否组合参数</param>
        /// <returns></returns>
        private static Tuple<string, string> CombinationCodeLogical(VariableCollection variables, string expression, bool withParams = false)
        {
            // Same assembly of code as CombinationCode, except the generated method returns bool.
            var variableCode = (variables == null) ? string.Empty : variables.ToCodeString(withParams);
            string paramString = (variables == null) ? string.Empty : variables.ToParameterString();
            expression = (variables == null) ? expression : variables.ParseExpression(expression);

            // A formula that yields a number, such as "x+1", fails to compile here because C#
            // allows no cast from double to bool.
            var expCode = " return (bool)(" + expression + ");";
            string methodName = string.Format("{0}_{1}", METHODNAME, DateTime.Now.Ticks);
            string code = "using System;\r\n" +
                string.Format("namespace {0}\r\n", NAMESPACE) +
                "{\r\n" +
                   string.Format("public class {0}\r\n", CLASSNAME) +
                   "{\r\n" +
                        string.Format("public static bool {0}({1})\r\n", methodName, (withParams) ? paramString : string.Empty) +
                        "{\r\n" +
                            variableCode +
                            expCode + ";\r\n}\r\n}\r\n}\r\n";
            return new Tuple<string, string>(methodName, code);
        }
        #endregion 私有

        #region 编译和运行
        /// <summary>
        /// 编译代码
        /// </summary>
        /// <param name="code">代码</param>
        /// <returns></returns>
        private static System.CodeDom.Compiler.CompilerResults Compile(string code,out string errMsg)
        {
            // Compile errors are reported through the returned CompilerResults.Errors, which
            // CompilePass inspects.
            errMsg = string.Empty;
            Microsoft.CSharp.CSharpCodeProvider objCSharpCodePrivoder = new Microsoft.CSharp.CSharpCodeProvider();
            System.CodeDom.Compiler.CompilerParameters objCompilerParameters = new System.CodeDom.Compiler.CompilerParameters();
            // Only System.dll is referenced, which covers the "using System" in the generated
            // source and plain arithmetic.
            objCompilerParameters.ReferencedAssemblies.Add("System.dll");
            objCompilerParameters.GenerateExecutable = false;
            // In-memory generation lets Running reach the assembly through CompiledAssembly
            // without a file path.
            objCompilerParameters.GenerateInMemory = true;
            return objCSharpCodePrivoder.CompileAssemblyFromSource(objCompilerParameters, new string[] { code });
        }


        /// <summary>
        /// 验证编译是否通过
        /// </summary>
        /// <param name="compileRet"></param>
        /// <returns></returns>
        private static bool CompilePass(System.CodeDom.Compiler.CompilerResults compileRet)
        {
            // Any result that has no errors counts as a pass.
            bool isPass = true;
            // Warnings (mcs reports unused variables) do not fail the compile, only errors do.
            if (compileRet.Errors.HasErrors)
            {
                isPass = false;
            }
            return isPass;
        }

        /// <summary> 
        /// 运行已经通过编译的代码
        /// </summary>
        /// <param name="methodName">表达式方法名</param>
        /// <param name="compilerRet">编译ret</param>
        /// <param name="parameters">方法参数</param>
        /// <returns></returns>
        private static object Running(System.CodeDom.Compiler.CompilerResults compilerRet, string methodName = null, params object[] parameters)
        {
            // Must equal the namespace and class written into the generated source, or GetType
            // returns null.
            string typeName = string.Format("{0}.{1}", NAMESPACE, CLASSNAME);
            try
            {
                // A null methodName falls back to the bare prefix, which generated code never
                // defines, so callers pass the name from the cache or from CombinationCode;
                // parameters must match the generated signature in count and order.
                object obj = compilerRet.CompiledAssembly.GetType(typeName).GetMethod(methodName ?? METHODNAME).Invoke(null, parameters);
                return obj;
            }
            catch
            {
                // Any failure, such as a missing type or method, wrong arguments or an exception
                // inside the formula, becomes null, which callers turn into 0 or false.
                return null;
            }
        }

        /// <summary>
        /// 使用自定义变量的集合计算表达式值
        /// </summary>
        /// <param name="vari">变量集合</param>
        /// <param name="expression">表达式</param>
        /// <returns></returns>
        public static double CalculateExpression(VariableCollection vari, string expression)
        {
            // Replaced by the cached name on a cache hit, or by the freshly generated name on a
            // miss.
            string methodName = METHODNAME;
            // 没有变量集合时按无变量的表达式计算
            vari = vari ?? new VariableCollection();
            // 缓存键含变量签名与返回类型，同一表达式换了变量集合或用途时重新编译
            string key = "double|" + vari.ToParameterString() + "|" + vari.ParseExpression(expression);
            // The check runs on the parsed text, after signs have become names. With sign "[a]"
            // and name "x", "[a]*2" becomes "x*2" and passes, while "Math.Abs(x)" is rejected
            // because "Math" is no variable; rejection returns 0 without compiling.
            if (!IsPlainExpression(vari, vari.ParseExpression(expression)))
            {
                return 0;
            }

            // A hit returns the stored results even if that compile failed, so a failing formula
            // is not recompiled and is rejected by CompilePass on every call.
            var compilerResults = GetCompilerResults(key, ref methodName);
            if (compilerResults==null)
            {
                // Values travel as arguments, so one compiled method serves later calls with the
                // same key but different values.
                var codeType = CombinationCode(vari, expression, true);
                var code = codeType.Item2;
                methodName = codeType.Item1;
                string errMsg = string.Empty;
                compilerResults = Compile(code, out errMsg);
                // Results are stored whether or not compilation succeeded.
                AddCompilerResults(key, new Tuple<string, System.CodeDom.Compiler.CompilerResults>(methodName, compilerResults));
            }


            // Only a compile without errors is run; otherwise the method falls through to 0.
            if (CompilePass(compilerResults))
            {
                //运行
                var runRet = Running(compilerResults, methodName, vari.ToParameterVaule());
                // Null, non-double, NaN and infinite results all give 0; for example "x/y" with
                // x=1 and y=0 yields Infinity and returns 0, and 0/0 yields NaN and also returns
                // 0.
                if ((runRet is double) && (!double.IsNaN((double)runRet)
                     && !double.IsPositiveInfinity((double)runRet)
                     && !double.IsNegativeInfinity((double)runRet)))
                {
                    return (double)runRet;
                }
            }
            return 0;
        }

        /// <summary>
        /// 表达式只能含数字、变量、true/false、运算符和括号，其它代码不编译运行
        /// </summary>
        private static bool IsPlainExpression(VariableCollection vari, string expression)
        {
            // Every identifier-shaped token must be true, false or a known variable name. The
            // regex also finds "e5" inside "1e5" and "d" inside "2d", so exponent notation and
            // numeric suffixes are rejected unless a variable has that name.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(expression, "[A-Za-z_][A-Za-z0-9_]*"))
            {
                if (m.Value != "true" && m.Value != "false" && !vari.Cast<Variable>().Any(v => v.name == m.Value))
                {
                    return false;
                }
            }
            // Every character must then be a letter, digit, underscore, whitespace, '.', an
            // arithmetic, comparison or logical operator character, or a parenthesis; commas,
            // quotes, semicolons, braces, square brackets, '%' and '?' fail, as does an unreplaced
            // sign such as "[a]".
            return System.Text.RegularExpressions.Regex.IsMatch(expression, @"^[A-Za-z0-9_\s.+\-*/()<>=!&|]*$");
        }
        #endregion 编译和运行

        #region 验证

        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <param name="variables"></param>
        /// <returns></returns>
        public static bool VerifyExpression(string expression,out int start,out int length,List<string> variables=null,string newKey=null)
        {
            start = 0;
            length = 0;
            // Empty or whitespace input is invalid; the checks that follow read expression[0] and
            // the last character, which needs at least one character.
            if (string.IsNullOrWhiteSpace(expression))
            {
                return false;
            }

            //不能以操作符开头或结尾
            if (expression[0] == '+' || expression[0] == '-' || expression[0] == '*' || expression[0] == '/'
                || expression[expression.Length - 1] == '+' || expression[expression.Length - 1] == '-'
                || expression[expression.Length - 1] == '*' || expression[expression.Length - 1] == '/')
            {
                // A leading '-' is rejected too, so "-5+x" is invalid; the check reads the raw
                // first and last characters, so surrounding whitespace is not trimmed away.
                return false;
            }

            //不能以小数占位符开头或结尾
            if (expression[0] == '.' || expression[expression.Length - 1] == '.')
            {
                return false;
            }

            //开始分隔括号检查
            var datas = expression.Split("+-*/.".ToCharArray());

            //除去结尾的检查
            for (int i = 1; i < datas.Length-1; i++)
            {
                // Splitting on the four operators and '.', an empty inner piece means two such
                // characters in a row, e.g. "1+*2" splits into "1", "", "2" and is rejected. The
                // first and last pieces are skipped because the start and end were checked above.
                if (string.IsNullOrWhiteSpace(datas[i]))
                {
                    return false;
                }
            }

            //不能有除数为0（整数和浮点数）
            var wrongDivisor = expression.Where((c, i) => c == '/' && i < expression.Length - 1 && 
                string.IsNullOrWhiteSpace(expression.Substring(i + 1).Split("+-*/".ToCharArray())[0].Trim('0').Trim('.')));
            // For each '/', the text after it up to the next operator is trimmed of '0' and '.' at
            // both ends; nothing left means a zero divisor. "x/0.00+1" gives "0.00", which becomes
            // "." and then "", so it is rejected; "x/10" keeps "1" and passes.
            if (wrongDivisor!=null&& wrongDivisor.Count() > 0)
            {
                return false;
            }


            //不能有空的()
            if (expression.IndexOf("()") > -1)
            {
                // Only the exact pair "()" is caught here.
                return false;
            }

            //不能有)(
            if (expression.IndexOf(")(") > -1)
            {
                return false;
            }
            //不能 (+||(-||(*||(/
            if (expression.IndexOf("(+") > -1)
            {
                // An opening parenthesis followed directly by an operator is rejected, so a
                // negative number inside brackets such as "(-1)" is invalid.
                return false;
            }

            if (expression.IndexOf("(-") > -1)
            {
                return false;
            }

            if (expression.IndexOf("(*") > -1)
            {
                return false;
            }
            if (expression.IndexOf("(/") > -1)
            {
                return false;
            }
            //不能 +)||-)||*)||/)
            if (expression.IndexOf("+)") > -1)
            {
                // An operator directly before a closing parenthesis, e.g. "(1+)", leaves the
                // operator without a right operand.
                return false;
            }
            if (expression.IndexOf("-)") > -1)
            {
                return false;
            }
            if (expression.IndexOf("*)") > -1)
            {
                return false;
            }
            if (expression.IndexOf("/)") > -1)
            {
                return false;
            }

            //小数."开头或结尾
            if (expression.IndexOf(".)")>-1)
            {
                // A decimal point may not touch a parenthesis on either side, e.g. "(1.)" and
                // "(.5)" are both rejected.
                return false;
            }
            if (expression.IndexOf("(.")>-1)
            {
                return false;
            }
            if (expression.IndexOf(").")>-1)
            {
                return false;
            }
            if (expression.IndexOf(".(")>-1)
            {
                return false;
            }



            //不能有嵌套不匹配
            if (!CheckBracket(expression))
            {
                // Pairing is checked after these local patterns, so an input failing both is
                // reported only by the earlier check.
                return false;
            }


            // The bracket-variable rules apply only when a non-empty variables list is passed.
            if (variables!=null&&variables.Count>0)
            {
                //检查输入字符格式[]
                foreach (var item in variables)
                {
                    // Each entry must be wrapped in square brackets, like "[a]"; the entries are
                    // not looked up in the expression.
                    if (string.IsNullOrWhiteSpace(item) || item[0]!='[' || item[item.Length-1]!=']')
                    {
                        return false;
                    }
                }

                //不能有][
                if (expression.IndexOf("][") > -1)
                {
                    // Two variables with nothing between them, e.g. "[a][b]", have no operator.
                    return false;
                }

                //不能有.[
                if (expression.IndexOf(".[") > -1)
                {
                    // A decimal point may not touch a variable, e.g. "1.[a]" or "[a].5".
                    return false;
                }

                //不能有].
                if (expression.IndexOf("].") > -1)
                {
                    return false;
                }

                //不能有)[
                if (expression.IndexOf(")[") > -1)
                {
                    // A variable may not touch a parenthesis without an operator, e.g. "(1)[a]" or
                    // "[a](1)".
                    return false;
                }


                //不能有](
                if (expression.IndexOf("](") > -1)
                {
                    return false;
                }

                //不能有数字[ 不能有数字]
                var wrongVaris = expression.Where((c,i)=> { 
                    // A digit right before '[', as in "2[a]", or right after ']', as in "[a]2", is
                    // an implied product and is rejected.
                    if(c=='[' && i > 0)
                    {
                        char cc = expression.Substring(i-1,1)[0];
                        if (cc>='0' && cc <= '9')
                        {
                            return true;
                        }
                    }
                    if(c==']' && i < expression.Length - 1)
                    {
                        char cc = expression.Substring(i+1,1)[0];
                        if (cc >= '0' && cc <= '9')
                        {
                            return true;
                        }
                    }
                    return false;
                });

                // Any match makes the whole expression invalid.
                if (wrongVaris != null && wrongVaris.Count() > 0)
                {
                    return false;
                }
            }


            return true;
        }


        /// <summary>
        /// 验证所有的括号是不是配对
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        private static bool CheckBracket(string expression)
        {
            // Empty or whitespace input counts as unbalanced.
            if (string.IsNullOrWhiteSpace(expression))
            {
                return false;
            }
            // Scans right to left, pushing closers, and each opener must match the most recent
            // closer pushed. "(a[b])" pops ']' at '[' and ')' at '(' and ends empty, so it passes;
            // "([)]" meets '[' while ')' is on top and fails.
            Stack stack = new Stack();
            for (int i = expression.Length - 1; i >= 0; --i)
            {
                if (expression[i] == ')' || expression[i] == ']' || expression[i] == '}')
                {
                    stack.Push(expression[i]);
                    continue;
                }
                if ((expression[i] == '(' || expression[i] == '[' || expression[i] == '{'))
                {
                    // An opener with no closer to its right, e.g. "a(", fails.
                    if (stack.Count == 0)
                    {
                        return false;
                    }
                    // 出现左括号
                    switch (expression[i])
                    {
                        case '(':
                            if ((char)stack.Peek() == ')') stack.Pop(); else return false;
                            break;
                        case '[':
                            if ((char)stack.Peek() == ']') stack.Pop(); else return false;
                            break;
                        case '{':
                            if ((char)stack.Peek() == '}') stack.Pop(); else return false;
                            break;
                    }
                }
            }
            // Leftover closers, e.g. "a)", mean unbalanced input.
            if (stack.Count == 0) return true;
            return false;
        }

        /// <summary>
        /// 提取闭合括号对的内容
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="_index"></param>
        /// <returns></returns>
        public static string GetLastBacketPair(string expression,out int _index)
        {
            // -1 and an empty string mark failure.
            _index = -1;
            if (string.IsNullOrWhiteSpace(expression))
            {
                return string.Empty;
            }
            Stack stack = new Stack();
            // Uses the same right-to-left matching as CheckBracket, but stops at the first opener
            // that empties the stack and returns from there to the end of the string. "1+(2*3)"
            // gives index 2 and "(2*3)"; "(a)+b" gives index 0 and "(a)+b", because text after the
            // group is included.
            for (int i = expression.Length - 1; i >= 0; --i)
            {
                if (expression[i] == ')' || expression[i] == ']' || expression[i] == '}')
                {
                    stack.Push(expression[i]);
                    continue;
                }
                if ((expression[i] == '(' || expression[i] == '[' || expression[i] == '{'))
                {
                    if (stack.Count == 0)
                    {
                        return string.Empty;
                    }
                    // 出现左括号
                    switch (expression[i])
                    {
                        case '(':
                            if ((char)stack.Peek() == ')') stack.Pop(); else return string.Empty;
                            break;
                        case '[':
                            if ((char)stack.Peek() == ']') stack.Pop(); else return string.Empty;
                            break;
                        case '{':
                            if ((char)stack.Peek() == '}') stack.Pop(); else return string.Empty;
                            break;
                    }
                    if (stack.Count==0)
                    {
                        _index = i;
                        return expression.Substring(i, expression.Length - i);
                    }
                }
            }
            // With no brackets at all, the whole expression is returned with index 0, e.g. "1+2".
            if (stack.Count==0)
            {
                _index = 0;
                return expression;
            }
            // Reached only when closers are left unmatched, e.g. "a)".
            return string.Empty;
        }
        #endregion 验证


        #region 逻辑运算

        /// <summary>
        /// 计算逻辑表达式
        /// </summary>
        /// <param name="vari"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static bool CalculateExpressionLogical(VariableCollection vari, string expression)
        {
            // Replaced by the cached or freshly generated method name before running.
            string methodName = METHODNAME;
            // 没有变量集合时按无变量的表达式计算
            vari = vari ?? new VariableCollection();
            // The "bool|" prefix keeps this from sharing a cache entry with the same formula
            // evaluated as a number by CalculateExpression.
            string key = "bool|" + vari.ToParameterString() + "|" + vari.ParseExpression(expression);
            // Formulas with unknown identifiers or disallowed characters return false without
            // compiling.
            if (!IsPlainExpression(vari, vari.ParseExpression(expression)))
            {
                return false;
            }

            // A cached failed compile is reused as well, so CompilePass rejects it without
            // recompiling.
            var compilerResults = GetCompilerResults(key, ref methodName);
            if (compilerResults==null)
            {
                var codeType = CombinationCodeLogical(vari, expression, true);
                var code = codeType.Item2;
                methodName = codeType.Item1;
                string errMsg = string.Empty;
                compilerResults = Compile(code, out errMsg);
                // Stored whether or not compilation succeeded, under the bool-prefixed key.
                AddCompilerResults(key, new Tuple<string, System.CodeDom.Compiler.CompilerResults>(methodName, compilerResults));
            }

            if (CompilePass(compilerResults))
            {
                //运行
                var runRet = Running(compilerResults, methodName, vari.ToParameterVaule());
                // A null result from Running, or any non-bool value, gives false.
                if (runRet is bool)
                {
                    return (bool)runRet;
                }
            }
            return false;
        }

        #endregion 逻辑运算


        #region 编译缓存机制

        /// <summary>
        /// Process-wide cache mapping a key of result type, parameter list and parsed formula to
        /// the generated method name and its compile results; entries are never removed, so it
        /// grows with each distinct key.
        /// </summary>
        private static Dictionary<string, Tuple<string, System.CodeDom.Compiler.CompilerResults>> dicComResults = new Dictionary<string, Tuple<string, System.CodeDom.Compiler.CompilerResults>>();
        /// <summary>
        /// 获取编译器结果
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="methodName"></param>
        /// <returns></returns>
        private static System.CodeDom.Compiler.CompilerResults GetCompilerResults(string expression,ref string methodName)
        {
            // On a miss, methodName is left unchanged and null is returned; on a hit, methodName
            // is overwritten so Running invokes the tick-suffixed method.
            if (dicComResults.ContainsKey(expression))
            {
                methodName = dicComResults[expression].Item1;
                return dicComResults[expression].Item2;
            }
            return null;
        }

        /// <summary>
        /// 添加编译结果
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="cr"></param>
        private static void AddCompilerResults(string expression,Tuple<string, System.CodeDom.Compiler.CompilerResults> cr)
        {
            // Indexer assignment means a repeated key replaces the earlier entry instead of
            // throwing.
            lock (dicComResults)
            {
                dicComResults[expression] = cr;
            }
        }


        #endregion 编译缓存机制


        /// <summary>
        /// 自定义变量类
        /// </summary>
        public class Variable
        {
            /// <summary>
            /// Created on first read of TypeDefaultValue; maps a type name to the initializer
            /// ToCodeString writes into declarations, and the setter replaces the whole table.
            /// </summary>
            static Dictionary<string, object> dvalue;
            public static Dictionary<string,object> TypeDefaultValue
            {
                get
                {
                    if (dvalue==null)
                    {
                        dvalue = new Dictionary<string, object>();
                        // Written with invariant culture as "0", so a double local is declared as
                        // "double x = 0;".
                        dvalue.Add("double",0.00);
                    }
                    return dvalue;
                }
                set { dvalue = value; }
            }
            /// <summary>
            /// 变量类型
            /// </summary> 
            /// <example>int</example> 
            public string type { get; set; }
            /// <summary>
            /// 变量名
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 变量值
            /// </summary>
            public object expression { get; set; }


            /// <summary>
            /// Names the generated method's parameter for this variable and is the sort key that
            /// fixes parameter order, so it must be unique and non-null in a collection, or
            /// SortedList.Add throws.
            /// </summary>
            public string paraName { get; set; }

            /// <summary>
            /// Text that ParseExpression replaces with name and ToText replaces with Text in a
            /// formula.
            /// </summary>
            public string sign { get; set; }
            /// <summary>
            /// 文本
            /// </summary>
            public string Text { get; set; }


        }

        /// <summary>
        /// 变量集合
        /// </summary>
        public class VariableCollection : CollectionBase
        {
            public Variable this[int index]
            {
                get
                {
                    // Items are cast to Variable when read.
                    return (Variable)List[index];
                }

                set
                {
                    List[index] = value;
                }
            }

            public int Add(Variable value)
            {
                return List.Add(value);
            }

            public int IndexOf(Variable value)
            {
                return List.IndexOf(value);
            }

            public void Insert(int index, Variable value)
            {
                List.Insert(index, value);
            }

            public void Remove(Variable value)
            {
                List.Remove(value);
            }

            public bool Contains(Variable value)
            {
                return List.Contains(value); ;
            }

            /// <summary>
            /// 排序后的集合
            /// </summary>
            public ICollection sortedList
            {
                get
                {
                    //重新排序Key
                    SortedList sl = new SortedList();
                    if (this.List != null)
                    {
                        foreach (Variable var in this.List)
                        {
                            // SortedList orders by paraName with string comparison, so "p10" comes
                            // before "p2". ToParameterString and ToParameterVaule both use this
                            // order, which keeps names and values aligned.
                            sl.Add(var.paraName, var);
                        }
                    }
                    return sl.Values;
                }
            }

            /// <summary>
            /// For each variable, in insertion order, writes a declaration, initialized from
            /// TypeDefaultValue when its type has an entry, then an assignment from paraName or
            /// from the value. Type "double", name "x", paraName "p1" gives "double x = 0;\r\nx =
            /// p1;\r\n".
            /// </summary>
            public string ToCodeString(bool useParamName = false)
            {
                string codeStr = string.Empty;
                if (this.List != null && this.List.Count > 0)
                {
                    foreach (Variable var in this.List)
                    {
                        if (Variable.TypeDefaultValue.ContainsKey(var.type))
                        {
                            codeStr += string.Format(CultureInfo.InvariantCulture, "{0} {1} = {2};\r\n", var.type, var.name, Variable.TypeDefaultValue[var.type]);
                        }
                        else
                        {
                            codeStr += string.Format(CultureInfo.InvariantCulture, "{0} {1};\r\n", var.type, var.name);
                        }
                        // A null value skips the assignment, so a local whose type has no default
                        // stays unassigned, and a formula reading it fails to compile.
                        if (var.expression != null)
                        {
                            codeStr += string.Format(CultureInfo.InvariantCulture, "{0} = {1};\r\n", var.name, useParamName ? var.paraName : var.expression);
                        }
                    }
                }
                return codeStr;
            }

            /// <summary>
            /// Produces a list such as "double p1,double p2"; an empty collection gives an empty
            /// string and a method with no parameters. The string is also part of the cache key.
            /// </summary>
            public string ToParameterString()
            {
                string paraStr = string.Empty;
                foreach (Variable var in sortedList)
                {
                    paraStr += string.Format("{0} {1},", var.type, var.paraName);
                }
                paraStr = paraStr.TrimEnd(',');
                return paraStr;
            }

            /// <summary>
            /// Boxed values in the same paraName order as ToParameterString, passed straight to
            /// Invoke as arguments.
            /// </summary>
            public object[] ToParameterVaule()
            {
                List<object> objLst = new List<object>();
                foreach (Variable var in sortedList)
                {
                    objLst.Add(var.expression);
                }
                return objLst.ToArray();
            }

            /// <summary>
            /// Empty or whitespace input becomes "0"; otherwise every occurrence of each sign is
            /// replaced, in insertion order, e.g. "[a]+[a]" with name "x" gives "x+x".
            /// </summary>
            public string ParseExpression(string expression)
            {
                if (string.IsNullOrWhiteSpace(expression))
                {
                    return "0";
                }
                foreach (Variable var in List)
                {
                    expression = expression.Replace(var.sign, var.name);
                }
                return expression;
            }

            /// <summary>
            /// Uses the same replacement as ParseExpression, but with each variable's Text, giving
            /// a readable form of the formula; empty input also gives "0".
            /// </summary>
            public string ToText(string expression)
            {
                if (string.IsNullOrWhiteSpace(expression))
                {
                    return "0";
                }
                foreach (Variable var in List)
                {
                    expression = expression.Replace(var.sign, var.Text);
                }
                return expression;
            }
        }
    }
}
