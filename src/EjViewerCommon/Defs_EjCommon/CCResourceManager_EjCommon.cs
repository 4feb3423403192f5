using System.Reflection;

using Telviro.Common.Base.Utils;

using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Ej.EjViewerCommon.Defs_EjCommon {
	/// <summary>
	/// Gerencia o arquivo de resource, para acesso simplificado as mensagens.
	/// </summary>
	public class CCResourceManager_EjCommon : CResourceManagerEx {
		/// <summary>
		/// Construtor principal.
		/// </summary>
		public CCResourceManager_EjCommon()
			: base("Telviro.Ej.EjViewerCommon.Defs_EjCommon.EJCommon",
			Assembly.GetExecutingAssembly(), ENoMessageAction.eEmptyStringOrNull) {
			// Turns on cascading resource lookup in the base manager; the missing-message action
			// above makes an unknown key return empty or null instead of throwing.
			base.p_bCascadeResource = true;
		}
	}
}
