// Stand-in for the maker's common base library (stubs/CommonBase): only the members that the project calls.
using System.Collections.Generic;

namespace Telviro.Common.Base.Collections {
	/// <summary>
	/// Dicionário com capacidade inicial; Add e o indexador como os de <see cref="Dictionary{TKey, TValue}"/>.
	/// </summary>
	public class CUfxDictionary<TKey, TValue> : Dictionary<TKey, TValue> {
		/// <summary>
		/// Construtor principal.
		/// </summary>
		/// <param name="i_nCapacity">Capacidade inicial.</param>
		public CUfxDictionary(int i_nCapacity) : base(i_nCapacity) {
		}
	}
}
