namespace DataGen {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって自動生成されました
    // クラスを再生成するには、ResGen で別のオプションを使用するか、または Visual Studio プロジェクトをビルドしてください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DataGen.AppResource", typeof(AppResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   DataGen に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キー 'ColumnNameDuplicated' のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnNameDuplicated {
            get {
                return ResourceManager.GetString("ColumnNameDuplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CSV ファイル (*.csv)|*.csv|すべてのファイル (*.*)|*.* に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataFileDialogFilter {
            get {
                return ResourceManager.GetString("DataFileDialogFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キー 'Developer' のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Developer {
            get {
                return ResourceManager.GetString("Developer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キー 'ErrorContent' のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorContent {
            get {
                return ResourceManager.GetString("ErrorContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorDialogTitle {
            get {
                return ResourceManager.GetString("ErrorDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Source に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorSource {
            get {
                return ResourceManager.GetString("ErrorSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたファイルは正しくありません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileLoadErrorMessage_InaccurateFileSpecified {
            get {
                return ResourceManager.GetString("FileLoadErrorMessage_InaccurateFileSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの読み込みに失敗 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileLoadErrorTitle {
            get {
                return ResourceManager.GetString("FileLoadErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの保存に失敗 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileSaveErrorTitle {
            get {
                return ResourceManager.GetString("FileSaveErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ生成を中断しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GenerateCancelledMessage {
            get {
                return ResourceManager.GetString("GenerateCancelledMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ生成が完了しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GenerateCompletedMessage {
            get {
                return ResourceManager.GetString("GenerateCompletedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ生成中にエラーが発生しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GenerateFailedMessage {
            get {
                return ResourceManager.GetString("GenerateFailedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [列の最大数 : {0}] に到達しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MaxColumnCountReached {
            get {
                return ResourceManager.GetString("MaxColumnCountReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プラグインの情報が取得できませんでした。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PluginIsNothing {
            get {
                return ResourceManager.GetString("PluginIsNothing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたプラグインが見つかりませんでした。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PluginNotFound {
            get {
                return ResourceManager.GetString("PluginNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更されたファイルは破棄されます。\nよろしいですか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProjectChangedConfirmDialogMessage {
            get {
                return ResourceManager.GetString("ProjectChangedConfirmDialogMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未保存のファイルがあります に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProjectChangedConfirmDialogTitle {
            get {
                return ResourceManager.GetString("ProjectChangedConfirmDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイル (*.proj)|*.proj|すべてのファイル (*.*)|*.* に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProjectFileDialogFilter {
            get {
                return ResourceManager.GetString("ProjectFileDialogFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Stack Trace に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string StackTrace {
            get {
                return ResourceManager.GetString("StackTrace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (不明) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnknownDeveloper {
            get {
                return ResourceManager.GetString("UnknownDeveloper", resourceCulture);
            }
        }
    }
}
