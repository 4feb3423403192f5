// Stand-in for the maker's common base library (stubs/CommonBase): only the members that the project calls.
namespace Telviro.Interfaces.Common.Base.Utils {
	/// <summary>
	/// O que fazer quando uma mensagem não é encontrada.
	/// </summary>
	public enum ENoMessageAction {
		/// <summary>
		/// Retorna <code>null</code> em vez de lançar exceção.
		/// </summary>
		eEmptyStringOrNull
	}
}
