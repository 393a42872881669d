/*
 * Reads a counted list from an INI section: the count key, default 0, gives N, then ReadOneKey
 * runs for indexes 0 to N-1. A missing count reads nothing.
 */
using ALRIRIO.Class.CINIread;

namespace ALRIRIO
{
	public abstract class CustomizableLogicCountIni
	{
		protected const string KEY_COUNT = "Count";

		private int m_nCount;

		protected abstract string Section { get; }
		internal abstract void ReadOneKey(CIniReadCustom reader, int nIndex);
		protected virtual string ConutKey { get { return KEY_COUNT; } }

		internal virtual void ReadFromFile(CIniReadCustom reader)
		{
			m_nCount = reader.GetIniInt(this.Section, this.ConutKey, 0 );
			for(int i = 0; i < m_nCount; i++)
				ReadOneKey(reader, i );
		}
	}
}
