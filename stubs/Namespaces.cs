// スタブ: COM 相互運用の名前空間の代わり。SHDocVw は Internet Explorer、WMPLib は Windows Media Player、
// AquesTalk10.AquesTalk は音声合成エンジンのもので、この機械にはどれもない。中身は何も呼ばれないので
// 空の宣言だけを置き、最初のコミットの using 行をそのままコンパイルできるようにする。
// 空の名前空間は参照先のアセンブリには残らないため、このファイルは src のプロジェクトがコンパイルする。
namespace SHDocVw { }
namespace WMPLib { }
namespace AquesTalk10.AquesTalk { }
