using System;
using System.IO;

using Telviro.Common.Base.Utils;
using Telviro.Common.Base.Collections;

namespace Telviro.Ej.EjPrinter {
	/// <summary>
	/// Classe para gerar arquivo de log.
	/// </summary>
	/// <remarks>Já implementa as suas própprias strings localizadas.</remarks>
	public class CDevLog : CDevelopTrace {
		#region Constantes

		private const string def_sEnd = "========================================\n";
		private const string def_sSep = "----------------------------------------\n";
		private const string def_sDate = "yyyy-MM-dd HH:mm:ss:fff";

		#endregion	// Constantes

		#region Atributos

		private readonly CResourceManagerEx m_oResorceManager;

		#endregion		// Atributos

		#region Interface Pública

		/// <summary>
		/// Construtor principal.
		/// </summary>
		/// <param name="i_sLogName">Caminho e nome do log.</param>
		/// <param name="i_bAppendLog">O log será escrito no fim do arquivo ou no início?</param>
		/// <param name="i_nBufferSize">Tamanho do buffer de memória. Se for igual a 0, trace flush após cada mensagem.</param>
		/// <param name="i_nMaxTraceLevel">Nível máximo de trace a ser registrado.</param>
		/// <param name="i_oResorceManager">Gerenciador de resources para o log gerar strings localizadas.</param>
		/// <exception cref="System.IO.IOException">Falha ao abrir/criar o arquivo de log.</exception>
		/// <exception cref="System.ArgumentNullException">O nome do arquivo é <code>null</code>.</exception>
		public CDevLog(string i_sLogName, bool i_bAppendLog, int i_nBufferSize, int i_nMaxTraceLevel, CResourceManagerEx i_oResorceManager)
			: base(i_sLogName, i_bAppendLog, i_nBufferSize, i_nMaxTraceLevel) {
			m_oResorceManager = i_oResorceManager;
			
			// The banner is written on every construction, so with append on, each launch adds its
			// own header block to the same file.
			this.Write(def_sEnd);
			this.Write("LAUNCHED AT : ");
			// The date format uses a colon before the milliseconds, for example "2000-01-31
			// 13:05:09:042".
			this.WriteLine(DateTime.Now.ToString(def_sDate));
			this.Write(def_sSep);
		}


		/// <summary>
		/// Gera uma entrada no log, com o parâmetro identificador de mensagem sendo um identificador para a resource
		/// a ser usada para gerar a mensagem.
		/// </summary>
		/// <param name="i_nTraceLevel">Nível de trace da mensagem.</param>
		/// <param name="i_bResxMessage">Indica se a string deve ser uma resource string.</param>
		/// <param name="i_sMessage">Identificador de mensagem a partir do <code>ResourceManager</code> ou a mensagem propriamente dita.</param>
		/// <param name="i_oParams">Parâmetros a serem inseridos na mensagem final.</param>
		public void Log(int i_nTraceLevel, bool i_bResxMessage, string i_sMessage, params object[] i_oParams) {
			// The message text is used as the format for the parameters, so braces in a resource
			// string or a literal message must match the parameters given.
			string sMessage	= GetMessageId(i_sMessage, i_bResxMessage);
			base.Log(i_nTraceLevel, sMessage, i_oParams);
		}

		/// <summary>
		/// This overload takes no parameters, so the message goes to the base log as it is, with no
		/// formatting.
		/// </summary>
		public void Log(int i_nTraceLevel, bool i_bResxMessage, string i_sMessage) {
			string sMessage	= GetMessageId(i_sMessage, i_bResxMessage);
			base.Log(i_nTraceLevel, sMessage);

		}

		#endregion		// Interface Pública

		#region Métodos Privados

		private string GetMessageId(string i_sMessage, bool i_bResxMessage) {
			string sMessage = i_sMessage;
			// With no resource manager, the identifier itself is logged, so a key passed as a
			// resource message shows up as the raw key.
			if(i_bResxMessage && m_oResorceManager != null) {
				// With eEmptyStringOrNull handling, a missing key can yield an empty or null
				// message instead of an exception.
				sMessage = m_oResorceManager.GetResourceString(i_sMessage);
			}
			return sMessage;
		}

		#endregion		// Métodos Privados
	}
}
