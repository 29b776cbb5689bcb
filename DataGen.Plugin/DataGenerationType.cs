namespace DataGen.Plugin
{
    /// <summary>
    /// データ生成の種類。
    /// </summary>
    public enum DataGenerationType
    {
        /// <summary>
        /// 自分で値を生成する列。各行で最初に生成される。
        /// </summary>
        Normal,

        /// <summary>
        /// 他の列の値 ("DataGen:ReferencedData") から値を作る列。Normal の列の後に生成される。
        /// </summary>
        Reference,
    }
}
