namespace MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///IColorScan に対するアクセサー インターフェイス。
    ///コードは、コード ジェネレーターを使って再生成されました。
    ///カスタマイズされている場合、この Factory コードを再生成する際に、変更が置き換えられる可能性があります。
    /// </summary>
    [ShadowingAttribute("MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.IColorScan")]
    public interface IColorScan_Accessor
    {
        /// <summary>
        ///非表示の SetSource のアクセサー メソッド。
        /// </summary>
        [ShadowingAttribute("SetSource@2")]
        void SetSource(string source, int offset);
        
        /// <summary>
        ///非表示の GetNext のアクセサー メソッド。
        /// </summary>
        [ShadowingAttribute("GetNext@3")]
        int GetNext(ref int state, out int start, out int end);
    }
}
