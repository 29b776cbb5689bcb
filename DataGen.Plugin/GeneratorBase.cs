using System;
using System.Collections.Generic;

namespace DataGen.Plugin
{
    /// <summary>
    /// データ生成プラグイン (ジェネレータ) の基底クラス。
    /// </summary>
    public abstract class GeneratorBase : IPlugin
    {
        /// <summary>
        /// ジェネレータの名前を取得する。
        /// </summary>
        public abstract string PluginName { get; }

        /// <summary>
        /// データ生成の種類を取得する。
        /// </summary>
        public abstract DataGenerationType GenerationType { get; }

        /// <summary>
        /// 生成するデータの型を取得する。
        /// </summary>
        public abstract Type GenerateDataType { get; }

        /// <summary>
        /// 設定 UI を取得または設定する。
        /// </summary>
        public abstract PluginUIBase PluginUI { get; protected set; }

        /// <summary>
        /// アセンブリ名を取得する。
        /// </summary>
        public string AssemblyName
        {
            get { return this.GetType().Assembly.GetName().Name; }
        }

        /// <summary>
        /// クラス名 (名前空間を含む) を取得する。
        /// </summary>
        public string ClassName
        {
            get { return this.GetType().IsGenericType ? this.GetType().ToString() : this.GetType().FullName; }
        }

        /// <summary>
        /// 同じ設定を持つ複製を作成する。
        /// </summary>
        /// <returns>複製</returns>
        public abstract GeneratorBase Clone();

        /// <summary>
        /// 1 行分のデータを生成する。
        /// </summary>
        /// <returns>生成したデータ</returns>
        public abstract GeneratorData Execute();

        /// <summary>
        /// 生成に使う設定を反映する。
        /// </summary>
        /// <param name="pluginSettings">プラグイン設定</param>
        public abstract void SetPluginSettings(Dictionary<string, object> pluginSettings);

        /// <summary>
        /// 生成を最初の状態に戻す。
        /// </summary>
        public virtual void Reset()
        {
        }

        /// <summary>
        /// 設定 UI が破棄されている場合は ObjectDisposedException を送出する。
        /// </summary>
        protected void ThrowObjectDisposedException()
        {
            if (this.PluginUI != null && this.PluginUI.IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
        }
    }
}
