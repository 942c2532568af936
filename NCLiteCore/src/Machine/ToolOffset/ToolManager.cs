/*
 * Creates tool-offset data objects that match the controller's offset memory type, and reads or
 * writes tool offsets through the machine API fetched at construction. A caller builds an offset
 * object with CreateToolOffsetByMemoryType, then passes it to GetToolOffset or SetToolOffset. Both
 * return true only when the API reports Success, and they log only in that case.
 */
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteCore.Machine.ToolOffset
{
	public class ToolManager : IToolOffset
	{
		protected CtrlrInterface.MachineAPI m_machApi;
		protected ushort m_toolNumber;

		public ToolManager(int tNumber)
		{
			// Stored as ushort, so the tool number is narrowed to 16 bits.
			m_toolNumber = (ushort)tNumber;
			m_machApi = Core.MachineManager.GetMachineAPI();
			// Taken from the static machine definition; the property is public, so a caller can
			// change it before creating offset data.
			OffsetMemoryType = CtrlrInterface.MachineAPI.MachineDef.ToolOffsetMemoryType;
		}

		public Utilities.MemoryType OffsetMemoryType
		{
			get;
			set;
		}

		public int ToolNumber
		{
			get { return m_toolNumber; }
		}

        /// <summary>
        /// Returns null for any memory type not listed; TypeC and TypeD share one class.
        /// </summary>
        public virtual Utilities.SupportInterface.ToolOffsetData CreateToolOffsetByMemoryType()
		{
			Utilities.SupportInterface.ToolOffsetData tofs = null;
			switch (OffsetMemoryType)
			{
				case Utilities.MemoryType.TypeA:
					tofs = new Utilities.SupportInterface.ToolOffsetTypeA((int)m_toolNumber);
					break;
				case Utilities.MemoryType.TypeB:
					tofs = new Utilities.SupportInterface.ToolOffsetTypeB((int)m_toolNumber);
					break;
				case Utilities.MemoryType.TypeC:
				case Utilities.MemoryType.TypeD:
					tofs = new Utilities.SupportInterface.ToolOffsetTypeCD((int)m_toolNumber);
					break;
			}
			return tofs;
		}

		public bool GetToolOffset(Utilities.eToolTableType tableType, ref Utilities.SupportInterface.ToolOffsetData tofsData)
		{
			bool ret = false;
			// tofsData goes by ref so the API can fill or replace it; the log then reads
			// toolOffsetNumber from the result.
			var result = m_machApi.GetToolOffset(-1, tableType, ref tofsData);
			if (result == Utilities.ErrorCode.Success)
			{
				ret = true;
				Bugout.WriteFile(DebugLevels.Light, string.Format("[PC-DMIS NC]ToolManager GetToolOffset tableType:{0},offsetnumber: {1},ret is {2}",
					tableType, tofsData.toolOffsetNumber, ret), false); 
			}
			return ret;
		}

		public bool SetToolOffset(Utilities.eToolTableType tableType, Utilities.ToolOffsetType target, Utilities.SupportInterface.ToolOffsetData tofsData)
		{
			bool ret = false;
			var result = m_machApi.UpdateToolOffset(-1, tableType, target, tofsData);
			if (result == Utilities.ErrorCode.Success)
			{
				ret = true;
				Bugout.WriteFile(DebugLevels.Light, string.Format("[PC-DMIS NC]ToolManager SetToolOffset tableType:{0}, tooloffsetType:{1},offsetnumber: {2},ret is {3}",
					tableType, target, tofsData.toolOffsetNumber, ret), false); 
			}
			return ret;
		}
	}
}
