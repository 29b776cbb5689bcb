/*
 * Holds the project options and column list that are serialized to XML. Encoding and newline
 * choices are stored as names and turned into an Encoding and a newline string on each property
 * read. Properties marked XmlIgnore are neither written nor read by the serializer.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Xml.Serialization;

namespace DataGen
{
    /// <summary>
    /// データジェネレートプロジェクトのためのデータクラス。
    /// 
    /// <para>当然のことながら、シリアライズ対象で使われていないものはファイルに保存されない。</para>
    /// </summary>
    public sealed class DataGenProjectSettings
    {
        /// <summary>
        /// The file path is not stored in the XML, so it must be set after loading.
        /// </summary>
        [XmlIgnore()]
        public string ProjectPath { get; set; }

        #region プロジェクト設定

        public string OutputEncodingName { get; set; }

        [XmlIgnore()]
        public Encoding OutputEncoding
        {
            get
            {
                // The Encoding is created anew from the stored name on every read.
                return GetEncoding(OutputEncodingName);
            }
        }

        public string NewlineCharacterName { get; set; }

        [XmlIgnore()]
        public string NewlineCharacter
        {
            get
            {
                return GetNewlineCharacter(NewlineCharacterName);
            }
        }

        public bool? EnclosingStringInDoubleQuote { get; set; }

        public string SeparatorCharacter { get; set; }

        public bool OutputFieldNamesOnFirstRow { get; set; }

        public int GenerateCount { get; set; }

        #endregion

        public List<ColumnSetting> ColumnSettings { get; set; }


        /// <summary>
        /// DataGenProjectSettingsの新しいインスタンスを生成する。
        /// 
        /// <para>XMLにシリアライズ・デシリアライズするときにデフォルトコンストラクタが使われます。</para>
        /// </summary>
        public DataGenProjectSettings()
        {
            this.ProjectPath = string.Empty;
            this.GenerateCount = 1000;
            this.EnclosingStringInDoubleQuote = null;
            this.ColumnSettings = new List<ColumnSetting>();
            // These defaults apply to a new project and to any element absent from a loaded XML
            // file.
            this.OutputEncodingName = "shift_jis";
            this.NewlineCharacterName = "CR+LF";
            this.SeparatorCharacter = ",";

            // Excel用
            this.OutputFieldNamesOnFirstRow = true;
        }

        /// <summary>
        /// XMLで設定していたエンコーディング名から実際に使用するエンコーディングを取得する。
        /// </summary>
        /// <param name="name">XMLで設定していたエンコーディング名</param>
        /// <returns>取得したエンコーディング</returns>
        private static Encoding GetEncoding(string name)
        {
            // A null name throws at ToLower. Matching is case-insensitive, so "UTF-8" and "utf-8"
            // are the same.
            switch (name.ToLower())
            {
                case "utf-8":
                    // UTF-8 is produced without a byte order mark.
                    return new UTF8Encoding(false);
                case "unicode":
                case "utf-16":
                    // Both "unicode" and "utf-16" give little-endian UTF-16 with no byte order
                    // mark.
                    return new UnicodeEncoding(false, false);
                default:
                    // Any other name goes to Encoding.GetEncoding, which throws for a name it does
                    // not recognise.
                    return Encoding.GetEncoding(name);
            }
        }

        /// <summary>
        /// XMLで設定していた改行文字列名から実際に使用する改行文字列を取得する。
        /// </summary>
        /// <param name="name">XMLで設定していた改行文字列名</param>
        /// <returns>改行文字列</returns>
        private static string GetNewlineCharacter(string name)
        {
            switch (name.ToLower())
            {
                case "cr": return "\r";
                case "lf": return "\n";
                // "CR+LF" and every other unmatched name, including an empty one, give "\r\n".
                default: return "\r\n";
            }
        }
    }
}
