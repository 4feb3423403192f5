// Stand-in for the maker's common base library (stubs/CommonBase): only the members that the project calls.
using System;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace Telviro.Common.Base.Utils {
	/// <summary>
	/// Escreve mensagens de trace em um arquivo de log, até um nível máximo.
	/// </summary>
	public class CDevelopTrace : TextWriterTraceListener {
		private readonly int m_nMaxTraceLevel;

		/// <summary>
		/// Construtor principal.
		/// </summary>
		/// <param name="i_sLogName">Caminho e nome do log.</param>
		/// <param name="i_bAppendLog">O log será escrito no fim do arquivo ou o arquivo recomeça?</param>
		/// <param name="i_nBufferSize">Tamanho do buffer de memória. Se for igual a 0, flush após cada mensagem.</param>
		/// <param name="i_nMaxTraceLevel">Nível máximo de trace a ser registrado.</param>
		/// <exception cref="System.IO.IOException">Falha ao abrir/criar o arquivo de log.</exception>
		/// <exception cref="System.ArgumentNullException">O nome do arquivo é <code>null</code>.</exception>
		public CDevelopTrace(string i_sLogName, bool i_bAppendLog, int i_nBufferSize, int i_nMaxTraceLevel)
			: base(new StreamWriter(i_sLogName, i_bAppendLog, new UTF8Encoding(false), Math.Max(i_nBufferSize, 1)) { AutoFlush = i_nBufferSize == 0 }) {
			m_nMaxTraceLevel = i_nMaxTraceLevel;
		}

		/// <summary>
		/// Registra a mensagem como uma linha, se o nível não passar do máximo.
		/// </summary>
		/// <param name="i_nTraceLevel">Nível de trace da mensagem.</param>
		/// <param name="i_sMessage">Mensagem.</param>
		public void Log(int i_nTraceLevel, string i_sMessage) {
			if (i_nTraceLevel <= m_nMaxTraceLevel) {
				WriteLine(i_sMessage);
			}
		}

		/// <summary>
		/// Registra a mensagem formatada com os parâmetros, se o nível não passar do máximo.
		/// </summary>
		/// <param name="i_nTraceLevel">Nível de trace da mensagem.</param>
		/// <param name="i_sFormat">Formato da mensagem.</param>
		/// <param name="i_oParams">Parâmetros a serem inseridos na mensagem.</param>
		public void Log(int i_nTraceLevel, string i_sFormat, params object[] i_oParams) {
			if (i_nTraceLevel <= m_nMaxTraceLevel) {
				WriteLine(string.Format(i_sFormat, i_oParams));
			}
		}
	}
}
