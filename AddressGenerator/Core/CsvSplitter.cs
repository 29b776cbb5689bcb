/*
 * Splits one line of comma-separated text into fields, letting a field that begins with a double
 * quote hold commas. A single forward pass tracks whether a quoted field is open and whether the
 * current field has seen a non-blank character yet. A second pass then strips the outer quotes
 * from wrapped fields, so "a,b",c gives a,b and c.
 */
using System.Collections.Generic;
using System.Text;

namespace DataGen.Core {
    internal static class CsvSplitter {
        private const char CsvSeparatorChar = ',';
        private const char CsvQuotationChar = '\"';

        /// <summary>
        /// A null or empty input yields a one-element array holding that same input, not an empty
        /// array.
        /// </summary>
        public static string[] SplitCsv(string csv) {
            if(csv == null || csv.Length == 0) {
                return new string[] { csv };
            }

            List<string> ret = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool isProcessingQuotation = false;
            // Stays true from a field's start until a non-whitespace character arrives, so a quote
            // after leading spaces still opens a quoted field.
            bool isHeadOfLine = true;
            int index;
            StringBuilder tempSb = new StringBuilder();

            for(int i = 0, len = csv.Length; i < len; i++) {
                //クォーテーション開始時の処理
                if(isHeadOfLine && !isProcessingQuotation && csv[i] == CsvQuotationChar) {
                    sb.Append(csv[i]);
                    isProcessingQuotation = true;
                }
                //クォーテーション終了時の処理
                else if(isProcessingQuotation && csv[i] == CsvQuotationChar) {
                    sb.Append(csv[i]);

                    // A quote closes the field only when everything up to the next comma or the
                    // end is blank; otherwise it is kept as content, so doubled quotes inside stay
                    // as two characters.
                    index = i + 1;
                    tempSb.Length = 0;
                    //クォーテーション以下が空白(改行を含む)かを判定
                    for(; index < len; index++) {
                        if(csv[index] == CsvSeparatorChar) {
                            break;
                        }

                        tempSb.Append(csv[index]);
                    }

                    //空白だ〜
                    if(string.IsNullOrEmpty(tempSb.ToString().Trim())) {
                        // Resumes just before the comma so that the loop's next step handles it as
                        // a separator.
                        i = index - 1;
                        isProcessingQuotation = false;
                    }
                }
                //区切り文字の処理
                else if(!isProcessingQuotation && csv[i] == CsvSeparatorChar) {
                    ret.Add(sb.ToString());
                    sb.Length = 0;

                    //改行
                    isHeadOfLine = true;
                }
                //普通の文字
                else {
                    //行頭?
                    if(isHeadOfLine && !char.IsWhiteSpace(csv[i])) {
                        isHeadOfLine = false;
                    }
                    sb.Append(csv[i]);
                }
            }
            ret.Add(sb.ToString());
            
            //クォーテーションが両端についてるやつの先頭と末尾を削除
            string trimed;
            // Only fields wrapped in quotes are trimmed and unwrapped; unquoted fields keep their
            // surrounding whitespace.
            for(int i = 0, len = ret.Count; i < len; i++) {
                trimed = ret[i].Trim();
                if(1 < trimed.Length && trimed[0] == CsvQuotationChar && trimed[trimed.Length - 1] == CsvQuotationChar) {
                    ret[i] = trimed.Substring(1, trimed.Length - 2);
                }
            }

            return ret.ToArray();
        }
    }
}
