// Stand-in for the maker's common base library (stubs/CommonBase): only the members that the project calls.
using System.Globalization;
using System.Reflection;
using System.Resources;

using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Common.Base.Utils {
	/// <summary>
	/// Gerenciador de resources com busca opcional nas culturas pai.
	/// </summary>
	public class CResourceManagerEx : ResourceManager {
		/// <summary>
		/// Construtor principal.
		/// </summary>
		/// <param name="i_sBaseName">Nome base das resources.</param>
		/// <param name="i_oAssembly">Assembly que contém as resources.</param>
		/// <param name="i_eNoMessageAction">Ação para uma mensagem inexistente; só há <code>eEmptyStringOrNull</code>.</param>
		public CResourceManagerEx(string i_sBaseName, Assembly i_oAssembly, ENoMessageAction i_eNoMessageAction)
			: base(i_sBaseName, i_oAssembly) {
		}

		/// <summary>
		/// Indica se a busca segue pelas culturas pai até as resources neutras.
		/// </summary>
		public bool p_bCascadeResource { get; set; }

		/// <summary>
		/// Obtém a string da cultura de interface atual.
		/// </summary>
		/// <param name="i_sId">Identificador da resource.</param>
		/// <returns>A string, ou <code>null</code> se não existir.</returns>
		public string GetResourceString(string i_sId) {
			// Each culture's own set is asked in turn: ResourceManager.GetString would cache a parent's
			// set under the child culture, and a later lookup with cascading off would then find it.
			for (CultureInfo oCulture = CultureInfo.CurrentUICulture; ; oCulture = oCulture.Parent) {
				string sText = GetResourceSet(oCulture, true, false)?.GetString(i_sId);
				if (sText != null || !p_bCascadeResource || oCulture.Equals(CultureInfo.InvariantCulture)) {
					return sText;
				}
			}
		}
	}
}
