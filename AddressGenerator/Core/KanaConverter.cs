/*
 * Turns half-width katakana readings into full-width katakana through NFKC normalization, which
 * also merges a following voiced or semi-voiced mark into its kana. The hiragana form then shifts
 * every resulting katakana in the U+30A1 to U+30F6 range down into the hiragana block.
 */
using System.Text;

namespace DataGen.Core {
    /// <summary>
    /// 半角カナの読みを全角カタカナ、ひらがなに変換します。
    /// </summary>
    internal static class KanaConverter {
        private const char FirstKatakana = '\u30A1';
        private const char LastKatakana = '\u30F6';
        private const int KatakanaToHiraganaOffset = 0x60;

        /// <summary>
        /// 半角カナを全角カタカナに変換します。濁点、半濁点は前の文字と合成されます。
        /// </summary>
        public static string HalfKatakanaToKatakana(string halfKatakana) {
            return halfKatakana.Normalize(NormalizationForm.FormKC);
        }

        /// <summary>
        /// 半角カナをひらがなに変換します。長音記号などカタカナ以外の文字はそのまま残ります。
        /// </summary>
        public static string HalfKatakanaToHiragana(string halfKatakana) {
            StringBuilder sb = new StringBuilder(HalfKatakanaToKatakana(halfKatakana));
            for(int i = 0; i < sb.Length; i++) {
                if(FirstKatakana <= sb[i] && sb[i] <= LastKatakana) {
                    // Hiragana sits a fixed 0x60 below katakana, so U+30AB becomes U+304B.
                    sb[i] = (char)(sb[i] - KatakanaToHiraganaOffset);
                }
            }
            return sb.ToString();
        }
    }
}
