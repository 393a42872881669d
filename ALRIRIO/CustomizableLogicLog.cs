/*
 * Holds one log entry for a logic canvas: a message, a type, a numeric level, a code, and optional
 * references to the canvas, symbol, line connector and line the entry concerns. The fields are set
 * only by the constructors, so an entry does not change after it is built. Every shorter
 * constructor chains to the eight-argument one and passes null for the references it does not
 * take. Icon and LogTypeString turn the type into resources for display, and ToString returns the
 * message.
 */
namespace ALRIRIO {
	public class CustomizableLogicLog {
		/// <summary>
		/// ログリストに表示される
		/// </summary>
		public enum LogTypes {
			None=0,
			/// <summary>
			/// 情報
			/// </summary>
			Information,
			/// <summary>
			/// エラー
			/// </summary>
			Error,
			/// <summary>
			/// 警告
			/// </summary>
			Warning,
			/// <summary>
			/// デバッグ情報
			/// </summary>
			Debug
		}
		/// <summary>
		/// エラーメッセージ
		/// </summary>
		private string m_strMessage = string.Empty;
		private string m_strLogCode = string.Empty;
		/// <summary>
		/// Logの種類
		/// </summary>
		private LogTypes m_eLogType;
		/// <summary>
		/// ログレベル
		/// </summary>
		private int m_nLogLevel;
		/// <summary>
		/// キャンバス
		/// </summary>
		private CustomizableLogicCanvasControl m_canvasControl;
		/// <summary>
		/// シンボル
		/// </summary>
		private CustomizableLogicSymbolControl m_symbol;
		/// <summary>
		/// ライン・コネクタ
		/// </summary>
		private CustomizableLogicLineConnector m_lineConnector;
		/// <summary>
		/// Only the eight-argument constructor can set this, because every shorter overload passes
		/// null for the line.
		/// </summary>
		private CustomizableLogicLine m_line;
		public string Message {
			get {
				return m_strMessage;
			}
		}
		public LogTypes LogType {
			get {
				return m_eLogType;
			}
		}
		public int LogLevel {
			get {
				return m_nLogLevel;
			}
		}
		public string LogCode {
			get {
				return m_strLogCode;
			}
		}
		public CustomizableLogicCanvasControl Canvas {
			get {
				return m_canvasControl;
			}
		}
		public CustomizableLogicSymbolControl Symbol {
			get {
				return m_symbol;
			}
		}
		public CustomizableLogicLineConnector LineConnector {
			get {
				return m_lineConnector;
			}
		}
		public CustomizableLogicLine Line {
			get {
				return m_line;
			}
		}
		/// <summary>
		/// LogTypeに合わせてIconを表示する
		/// </summary>
		public System.Drawing.Image Icon {
			get {
				// Starts with NoIcon because the switch has no default branch. None, and any
				// number cast to LogTypes outside the named values, therefore show NoIcon.
				System.Drawing.Image img=CustomizableLogicResources.NoIcon;
				switch(m_eLogType){
				case LogTypes.Error:
					img=CustomizableLogicResources.Error;
					break;
				case LogTypes.Warning:
					img=CustomizableLogicResources.Warning;
					break;
				case LogTypes.Information:
					img=CustomizableLogicResources.Information;
					break;
				case LogTypes.Debug:
					img=CustomizableLogicResources.Debug;
					break;
				}
				return img;
			}
		}
		public string LogTypeString {
			get {
				// For None, or a value outside the enum, no case matches, so the result is an
				// empty string rather than null.
				string strType=string.Empty;
				switch(m_eLogType){
				case LogTypes.Error:
						strType=CustomizableLogicResources.LogType_Error;
					break;
				case LogTypes.Warning:
						strType=CustomizableLogicResources.LogType_Warning;
					break;
				case LogTypes.Information:
						strType=CustomizableLogicResources.LogType_Information;
					break;
				case LogTypes.Debug:
						strType=CustomizableLogicResources.LogType_Debug;
					break;
				}
				return strType;
			}
		}
		/// <summary>
		/// Returns the message, so a list control that shows items through ToString displays the
		/// message text.
		/// </summary>
		public override string ToString() {
			return m_strMessage;
		}
		
		/// <summary>
		/// Assigns every argument as given, with no null or range checks. The level can be any int,
		/// and the four references may each be null.
		/// </summary>
		public CustomizableLogicLog(string str,LogTypes logType,int logLevel,string logCode,
		                            CustomizableLogicCanvasControl canvas,
		                            CustomizableLogicSymbolControl symbol,
		                            CustomizableLogicLineConnector lineConnector,
		                            CustomizableLogicLine line){
			m_strMessage=str;
			m_eLogType=logType;
			m_nLogLevel=logLevel;
			m_strLogCode=logCode;
			m_canvasControl=canvas;
			m_symbol=symbol;
			m_lineConnector=lineConnector;
			m_line=line;
		}
		/// <summary>
		/// Targets a symbol, so the connector and the line stay null.
		/// </summary>
		public CustomizableLogicLog(string str,LogTypes logType,int logLevel,string logCode,
		                            CustomizableLogicCanvasControl canvas,
		                            CustomizableLogicSymbolControl symbol)
			: this(str,logType,logLevel,logCode,canvas,symbol,null,null){
		}
		/// <summary>
		/// Targets a line connector, so the symbol and the line stay null.
		/// </summary>
		public CustomizableLogicLog(string str,LogTypes logType,int logLevel,string logCode,
		                            CustomizableLogicCanvasControl canvas,CustomizableLogicLineConnector lineConnector)
			:this(str,logType,logLevel,logCode,canvas,null,lineConnector,null){
		}
		/// <summary>
		/// Ties the entry to a canvas only, with no symbol, connector or line.
		/// </summary>
		public CustomizableLogicLog(string str,LogTypes logType,int logLevel,string logCode,
		                            CustomizableLogicCanvasControl canvas)
			:this(str,logType,logLevel,logCode,canvas,null,null,null){
		}
		/// <summary>
		/// Builds an entry with no canvas, so Canvas, Symbol, LineConnector and Line all return
		/// null.
		/// </summary>
		public CustomizableLogicLog(string str,LogTypes logType,int logLevel,string logCode)
			:this(str,logType,logLevel,logCode,null,null,null,null){
			m_strMessage=str;
		}
	}
}
