// Stand-in for the maker's common base library (stubs/CommonBase): only the members that the project calls.
using System.Diagnostics;

namespace Telviro.Common.Base.CoreUtils {
	/// <summary>
	/// Verificações que apenas reportam a falha, sem lançar exceção nem encerrar o processo.
	/// </summary>
	public static class CUfxAssert {
		/// <summary>
		/// Reporta pelo <see cref="Trace"/> um valor <code>null</code> e retorna.
		/// </summary>
		/// <param name="i_oValue">Valor a ser verificado.</param>
		public static void IsNotNull(object i_oValue) {
			if (i_oValue == null) {
				Trace.TraceWarning("CUfxAssert.IsNotNull: value is null");
			}
		}
	}
}
